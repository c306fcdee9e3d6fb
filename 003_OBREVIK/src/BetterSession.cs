/*
 * Mirrors per-user values across three stores: the ASP.NET cache under a "sessionID~key" name, the
 * session under the plain key, and this instance's own dictionary, which remembers the cache names
 * it wrote. Reads prefer the cache and refill it from the session on a miss, and writes go to all
 * three. ClearSession walks the remembered names to drop the current user's entries everywhere.
 * The dictionary belongs to one instance, so clearing reaches only names that same object has
 * stored.
 */
using System;
using System.Collections;

namespace OBREVIK
{
    public class BetterSession : DictionaryBase
    {
        public object this[string key]
        {
            get
            {
                // A cache hit wins; the session is read only when the cache has no entry.
                if (System.Web.HttpContext.Current.Cache[System.Web.HttpContext.Current.Session.SessionID + "~" + key] != null)
                {
                    return System.Web.HttpContext.Current.Cache[System.Web.HttpContext.Current.Session.SessionID + "~" + key];
                }
                else if (System.Web.HttpContext.Current.Session[key] != null)
                {
                    // A value found in the session is copied into the cache and recorded in the
                    // dictionary so that ClearSession can later find it.
                    System.Web.HttpContext.Current.Cache[System.Web.HttpContext.Current.Session.SessionID + "~" + key] = System.Web.HttpContext.Current.Session[key];
                    Dictionary[System.Web.HttpContext.Current.Session.SessionID + "~" + key] = System.Web.HttpContext.Current.Cache[System.Web.HttpContext.Current.Session.SessionID + "~" + key];
                    return System.Web.HttpContext.Current.Session[key];
                }
                // Null when neither store holds the key.
                return null;
            }
            set
            {
                System.Web.HttpContext.Current.Cache[System.Web.HttpContext.Current.Session.SessionID + "~" + key] = value;
                System.Web.HttpContext.Current.Session[key] = value;
                Dictionary[System.Web.HttpContext.Current.Session.SessionID + "~" + key] = value;
            }
        }

        public void ClearSession()
        {
            string sessionID = System.Web.HttpContext.Current.Session.SessionID;
            // The keys are copied first because entries are removed from the dictionary inside the
            // loop.
            ArrayList keysToRemove = new ArrayList(Keys);

            for (int i = 0; i < keysToRemove.Count; i++)
            {
                // Only names starting with the current session ID plus "~" belong to this user;
                // for session "abc", "abc~Giris" matches and the session key removed is "Giris".
                if (keysToRemove[i].ToString().IndexOf(sessionID + "~") == 0)
                {
                    System.Web.HttpContext.Current.Cache.Remove(keysToRemove[i].ToString());
                    System.Web.HttpContext.Current.Session.Remove(keysToRemove[i].ToString().Substring(sessionID.Length + 1));
                    Dictionary.Remove(keysToRemove[i]);
                }
            }
        }

        protected void Add(string key, object oValue)
        {
            Dictionary.Add(key, oValue);
        }
        protected bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }
        protected ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
    }
}
