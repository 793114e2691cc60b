/*
 * Builds absolute URLs for the current request from the configured or detected scheme, the host
 * taken from the request URL and the application path.
 */
using System;
using System.Web;
using System.Configuration;

namespace WelvoZo.Core.Security
{
    public class UtilSecurity
    {
        public static bool IsHttps
        {
            get
            {
                // With no CLAuthentication.UrlSSL setting the server's "https" variable decides;
                // when set, only the text TRUE in any case means HTTPS.
                if (ConfigurationManager.AppSettings["CLAuthentication.UrlSSL"] == null)
                {
                    if (HttpContext.Current.Request.ServerVariables["https"].ToLower().Equals("on"))
                    {
                        return true;
                    }
                    return false;
                }
                return ConfigurationManager.AppSettings["CLAuthentication.UrlSSL"].ToUpper().Equals("TRUE");
            }
        }

        /// <summary>
        /// Retorna com os protocolos http/https//HttpProtocol
        /// </summary>
        public static string HttpProtocol
        {
            get
            {
                //Pegar do configFile se esta em HTTP ou HTTPS.
                if (IsHttps)  {
                    return "https://";
                }
                return "http://";
            }
        }

        public static string GetSiteUrl()
        {
            return string.Format("{0}{1}{2}", HttpProtocol, HttpContext.Current.Request.Url.ToString().Split('/')[2], HttpContext.Current.Request.ApplicationPath);
        }

        public static string GetSiteUrl(string siteUrl)
        {
            return string.Format("{0}{1}/{2}", HttpProtocol, HttpContext.Current.Request.Url.ToString().Split('/')[2], siteUrl);
        }

        public static string GetSecurityUrl()
        {
            string siteUrl = GetSiteUrl();
            return (siteUrl.EndsWith("/") ? siteUrl : siteUrl + "/") + "SecuritySite";
        }

        public static string FormataUrl(string url)
        {
            return url.Replace("//", "/").Replace("http:/", "http://").Replace("https:/", "https://");
        }
    }
}
