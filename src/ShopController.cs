using UnityEngine;
 using UnityEngine.UI;

 
 // Контроллер магазина
 public class ShopController : MonoBehaviour
 {
 
 	/// Подключение игрушек
 	public ShopItem[] shopItems;					// Элементы магазина
 	public PageScroll PS;							// Скрипт листанья
 	public Text[] goldPrice;						// Цена в голде
 	public Text[] oldGoldPrice;						// Цена в голде
 	public Animator[] animations;					// Анимации для элементов
 	/// <summary>
 	/// One size factor per item.
 	/// </summary>
 	public float[] cof;								// Коофициент размера от остальных
 	public GameObject shop, objAction, objOffer;	// Шоп, объект для акции, оффер
 	public Vector3 positionMoney;					// Позиция денежного баннера
 	public GameObject ThankYou, NoMoney, NoCoins, NoInternet, MaxBooster;	// Объекты окна Спасибо, Нету голды
 	public GameObject[] pages;						// Страницы
 	public bool actionOn, offerOn;					// Включена ли акция, Включён ли оффер
 	public Image[] btnDisableMoney = new Image[3];		// Картинки заблокированных кнопок
 	public Sprite[] disableMoneyImage = new Sprite[3];	// Спрайты блокировки кнопок
 	public GameObject objMoney;						// Объект монет, который перемещается
 	public Text[] moneyText;						// Текст с количеством голды
 
 	private Vector3 baseObjActionPosition, baseObjOfferPosition, baseObjMoneyPosition;	// Позиции Акции, Оффера и Монет
 	private int lastID;								// Номер последнего купленного элемента
 
 	private int amoutCoins, amoutHints, amoutBooster;	// Количество купленных монет, подсказок, бустеров
 	
 	public string connectionURL = "http://www.google.com";	// Адрес проверки интернета
 	public IBuy subscribedScript;					// Подписанный метод сюда
 	// Идентификаторы товаров
 	string[] purchaseId = new string[] { "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.money_1", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.money_2", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.money_3.1", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.money_4", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.money_5", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.money_6" };
 	string[] purchaseIdAction = new string[] { "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.moneysale_1", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.moneysale_2", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.moneysale_3", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.hintsale_1", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.hintsale_2", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.boostersale_1", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.newbieoffer_1" };
 	string[] purchaseIdOffer = new string[] { "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.set_1", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.set_2", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.set_3", "com.solderex.fairytalegriddlersredridinghoodsecret.freemium.googleplay.set_4" };
 
 	void OnEnable()		// При запуске
 	{
 		fSetMoney();	// Применяем количество голды
 	}
 
 	// Перед началом 
 	void Start()
 	{
 		actionOn = false;	// Акция выключена
 		offerOn = true;		// Оффер включен
 		// Расположение объектов
 		baseObjActionPosition = objAction.transform.localPosition;
 		baseObjOfferPosition = objOffer.transform.localPosition;
 		baseObjMoneyPosition = objMoney.transform.localPosition;
 		fLoadDefaultShope();
 	
 	}
 
 	///////////////////////////////////////////////////////////////////////////
 	public void fSetMoney()		// Установка количества голды
 	{
 		for (int i = 0; i < moneyText.Length; i++)
 			moneyText[i].text = LVL.gate.Money + string.Empty;
 	}
 
 	// Запуск магазина с указанием страницы
 	public void fShowShop(int page)
 	{
 		//Поставить начальную позицию у объекта скроллинга
 		PS.fSetPosition(0);
 		// Включить Shop
 		shop.SetActive(true);
 		// Exactly one page is shown, and only when page is a valid index; an index out of range
 		// hides all of them.
 		for (int i = 0; i < pages.Length; i++)
 			if (i != page) pages[i].SetActive(false);
 			else pages[i].SetActive(true);
 	}
 
 	// Выключить магазин
 	public void fHideShope()
 	{
 		shop.SetActive(false);
 		for (int i = 0; i < pages.Length; i++)
 			pages[i].SetActive(false);
 	}
 
 	///////////////////////////////////////
 	// Покупка элемента
 	public void fBuy(int id)
 	{
 		// This check only reads the balance; the actual deduction happens in each branch further
 		// down.
 		lastID = id;
 		// Если хватает монет на покупку элемента
 		if ((LVL.gate.Money - shopItems[id]._price) >= 0)
 		{
 			fSetMoney();
 		}
 		else
 		{
 			fShowNoMoney(true);
 			return;
 		}
 		// Подсказка
 		if (shopItems[id].className == "Hints")
 		{
 			// Every hint purchase goes into slot 0 and is also counted for trophies.
 			LVL.gate.Hints[0] += shopItems[id]._amount;
 			TrophiesController.fAddHints(shopItems[id]._amount);
 			LVL.gate.Money -= shopItems[id]._price;
 			fSetMoney();
 			animations[id].Play("BuyText");
 		}
 		// Бустер
 		else if (shopItems[id].className == "Booster")
 		{
 			// A booster can only be bought when the player has none; otherwise the max-booster
 			// window opens and nothing is charged.
 			if (LVL.gate.BoosterAmount < 1)
 			{
 				Booster.gate.fAddBooster(shopItems[id]._amount);
 				LVL.gate.Money -= shopItems[id]._price;
 				fSetMoney();
 				animations[id].Play("BuyText");
 			}
 			else fShowMaxBooster(true);
 		}
 		else
 		{
 			// Ids 9 to 25 map to fBuyMoney arguments 0 to 16, that is id minus 9.
 			switch (id)
 			{
 				// Монеты
 				case 9: fBuyMoney(0); break;
 				case 10: fBuyMoney(1); break;
 				case 11: fBuyMoney(2); break;
 				case 12: fBuyMoney(3); break;
 				case 13: fBuyMoney(4); break;
 				case 14: fBuyMoney(5); break;
 				case 15: fBuyMoney(6); break;
 				case 16: fBuyMoney(7); break;
 				case 17: fBuyMoney(8); break;
 				case 18: fBuyMoney(9); break;
 				case 19: fBuyMoney(10); break;
 				case 20: fBuyMoney(11); break;
 				// Наборы
 				case 21: fBuyMoney(12); break;
 				case 22: fBuyMoney(13); break;
 				case 23: fBuyMoney(14); break;
 				case 24: fBuyMoney(15); break;
 				case 25: fBuyMoney(16); break;
 			}
 		}
 		// Saved after every purchase that passes the coin check, even if no item was granted.
 		ProfilerSaver.fSaveShop();
 		ProfilerSaver.fSaveBooster();
 		ProfilerSaver.fSaveTrophies();
 		ProfilerSaver.fSaveFile();
 		// Обновить количество хинтов, индивидуально
 		try
 		{
 			// Griddle_Button_Menu only exists in the level scene; in other scenes the call throws
 			// and the exception is silently swallowed.
 			Griddle_Button_Menu.gate.fHintsCount();
 		}
 		catch
 		{
 
 		} // Если мы не в игре
 	}
 
 	// Показать объект поздравления с покупкой
 	public void fShowThankYou(bool value)
 	{
 		ThankYou.SetActive(value);
 	}
 
 	// Показать окно объекта , что не хватает монет
 	public void fShowNoMoney(bool value)
 	{
 		// Показать в мобильной версии не хватает монет
 		if (Status.isMobile) NoMoney.SetActive(value);
 		// Показать на пк версии, что не хватает монет
 		else NoCoins.SetActive(value);
 	}
 
 	// Показать объект, что не хватает интернета
 	public void fShowNoInternet(bool value)
 	{
 		NoInternet.SetActive(value);
 	}
 
 	// Показать объект окна, что бустер переполнен
 	public void fShowMaxBooster(bool value)
 	{
 		MaxBooster.SetActive(value);
 	}
 
 	// Риквест на получения монеты
 	public void fGetMoney()
 	{
 		fShowNoMoney(false);
 		// Opens shop page 2.
 		fShowShop(2);
 	}
 
 	// Покупка монет
 	void fBuyed()
 	{
 		fSetMoney();
 		ProfilerSaver.fSaveShop();
 		ProfilerSaver.fSaveTrophies();
 		ProfilerSaver.fSaveFile();
 		ThankYou.SetActive(true);
 	}
 
 	// Покупка монет через магазин приложений: s 0-16 это purchaseId, затем purchaseIdAction, затем purchaseIdOffer
 	void fBuyMoney(int s)
 	{
 		if (!InternetController.fCheckConnection(connectionURL))
 		{
 			fShowNoInternet(true);
 			return;
 		}
 		string id = s < purchaseId.Length ? purchaseId[s]
 			: s < purchaseId.Length + purchaseIdAction.Length ? purchaseIdAction[s - purchaseId.Length]
 			: purchaseIdOffer[s - purchaseId.Length - purchaseIdAction.Length];
 		if (Store.fBuy(id))
 		{
 			LVL.gate.Money += shopItems[lastID]._amount;
 			fBuyed();
 		}
 	}
 
 	// Загрузка магазина
 	void fLoadDefaultShope()
 	{
 		// Постоянные элементы
 		shopItems[0].fSetType("default", "1", "1000"); // Подсказка
 		shopItems[1].fSetType("default", "5", "4750"); // Подсказка
 		shopItems[2].fSetType("default", "10", "9000"); // Подсказка
 		shopItems[3].fSetType("default", "25", "20000"); // Подсказка
 		shopItems[4].fSetType("default", "50", "35000"); // Подсказка
 		shopItems[5].fSetType("default", "10", "1000"); // Бустер
 		shopItems[6].fSetType("default", "25", "2250"); // Бустер
 		shopItems[7].fSetType("default", "50", "4000"); // Бустер
 		shopItems[8].fSetType("default", "100", "7000"); // Бустер
 	}
 }
