/*
 * Tests reachability by fetching the start of a web page and treating any non-empty result as a
 * live connection.
 */
using UnityEngine;
using System;
using System.Net;
using System.IO;

public class InternetController
{

    public static bool	fCheckConnection(string hostedURL="http://www.google.com")
    {		    		
		try 
		{										
			string HtmlText = GetHtmlFromUri(hostedURL);		
			if(HtmlText == string.Empty)					
				return false;						
		    else
				return true;
		}
		catch(IOException)
		{
			return false;
		} 		
	}

	public static string GetHtmlFromUri(string resource)
    {
      string html = String.Empty;      
      HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
     
        try
        {
            using(HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
              // Only codes 200 to 298 count as success, and other codes leave html empty;
              // GetResponse throws for many error statuses, which the catch turns into an empty
              // string.
              bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
              if(isSuccess)
              {
                 using(StreamReader reader = new StreamReader(resp.GetResponseStream()))
                 {
                     char[] cs = new char[80];
                     // All 80 buffer slots are appended, unread ones as '\0', so any successful
                     // status gives an 80-character string.
                     reader.Read(cs,0,cs.Length);
                     foreach(char ch in cs)
                        html += ch;

                 }
              }
            }
        }
        catch
        {
            return string.Empty;
        }
        return html;

    }	
	
}
