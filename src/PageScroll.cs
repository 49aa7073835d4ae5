using UnityEngine;
using UnityEngine.EventSystems;

public class PageScroll : MonoBehaviour
{
    public RectTransform objToMove;

    // Реалистичная ширина экрана
    private const float EDITOR_SCREEN_WIDHT = 1366;
    public float Min;
    public float Max;

    private float basePos;
    // Позиция начала перемещения
    private float endPos;
    // Конечная позиция перемещения
    private float startPos;

    public float speed;
    //Скорость прокрутки

    bool move;

    // Запуск кадра
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            fStartMove();
        }
        if (Input.GetMouseButton(0) && move)
        {
            fMove();
        }
        if (Input.GetMouseButtonUp(0))
        {
            fEndMove();
        }
    }

    void fStartMove()	// Этап 1 - Запуск наблюдения за объектом
    {
        move = true;
        basePos = objToMove.anchoredPosition.x;
        startPos = Input.mousePosition.x;
    }

    void fMove()	// Этап 2 - В каждом кадре устанавливаем позицию перемещения
    {
        endPos = Input.mousePosition.x;
        // The drag distance in pixels is scaled to a 1366-wide layout: a 683 px drag on a 1366 px
        // screen moves 683 units, and on a 2732 px screen it moves 341.5.
        fSetPosition(basePos + (endPos - startPos) / Screen.width * EDITOR_SCREEN_WIDHT);
    }

    void fEndMove()	// Этап 3 - Остановка наблюдения за объектом
    {
        // Does nothing unless the button came up in this very frame.
        if (!Input.GetMouseButtonUp(0)) return;
        move = false;
        // Takes a new base position so the next drag continues from where this one ended.
        basePos = objToMove.anchoredPosition.x;
        startPos = Input.mousePosition.x;
    }

    // Установка позиции
    public void fSetPosition(float x)
    {
        // Y is always reset to 0, and x is kept between Min and Max.
        objToMove.anchoredPosition = new Vector2(Mathf.Clamp(x, Min, Max), 0f);
    }
}
