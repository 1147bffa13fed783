/*
 * Keeps process-wide lazy caches of users, groups, portals and tables fetched from the acl, portal
 * and table web services, with each entry held as an Ini. Reading a property whose cache is empty
 * assigns null to it, and the setter treats null as a request to reload. So assigning null from
 * outside forces a refresh, while assigning a list replaces the cache without any request. The
 * lookup methods search a cached list by a string key. All except GetTable then fall back to a
 * single-record service call and return null when that reply is empty.
 */
using System;
using System.Collections.Generic;

using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
  {
  public static class CachedLists
    {
    #region static properties
    private static List<Ini> _User;
    private static List<Ini> _Groups;
    private static List<Ini> _Portals;
    private static List<Ini> _Tables;

    public static List<Ini> User
      {
      get
        {
        // Going through the setter with null runs the reload below.
        if (CachedLists._User == null)
          CachedLists.User = null;
        return CachedLists._User;
        }
      set
        {
        // A non-null list is stored as given; null clears the cache and then reloads.
        CachedLists._User = value;
        if (value != null)
          return;
        Ini R = new Ini();
        R["sid"] = WebserviceRequest.SessionId;
        R["gid"] = "0";
        // The list is cached only once the request has succeeded, so a failed one is tried again.
        List<Ini> list = new List<Ini>();
        // Each value of the reply is one record in Ini text and becomes its own Ini; the reply's
        // keys are not used.
        foreach (string s in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "Users", R).Values)
          list.Add(new Ini(s));
        CachedLists._User = list;
        }
      }



    public static List<Ini> Groups
      {
      get
        {
        if (CachedLists._Groups == null)
          CachedLists.Groups = null;
        return CachedLists._Groups;
        }
      set
        {
        CachedLists._Groups = value;
        if (value != null)
          return;
        Ini R = new Ini();
        R["sid"] = WebserviceRequest.SessionId;
        R["gid"] = "0";
        // The list is cached only once the request has succeeded, so a failed one is tried again.
        List<Ini> list = new List<Ini>();
        foreach (string s in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "Groups", R).Values)
          list.Add(new Ini(s));
        CachedLists._Groups = list;
        }
      }



    public static List<Ini> Portals
      {
      get
        {
        if (CachedLists._Portals == null)
          CachedLists.Portals = null;
        return CachedLists._Portals;
        }
      set
        {
        CachedLists._Portals = value;
        if (value != null)
          return;
        Ini R = new Ini();
        R["sid"] = WebserviceRequest.SessionId;
        // The list is cached only once the request has succeeded, so a failed one is tried again.
        List<Ini> list = new List<Ini>();
        foreach (string s in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portal"), "Portals", R).Values)
          list.Add(new Ini(s));
        CachedLists._Portals = list;
        }
      }


    public static List<Ini> Tables
      {
      get
        {
        if (CachedLists._Tables == null)
          CachedLists.Tables = null;
        return CachedLists._Tables;
        }
      set
        {
        CachedLists._Tables = value;
        if (value != null)
          return;

        Ini R = new Ini();
        R["sid"] = WebserviceRequest.SessionId;
        R["portal"] = "-1";
        Ini I = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "TableNames", R);
        // The list is stored before the second request so that GetTable, which reads the Tables
        // getter, finds it filled instead of starting another load.
        CachedLists._Tables = new List<Ini>();
        // Each TableNames key is a table name, and its value is stored under designs.
        foreach (string key in I.Keys)
          {
          Ini C = new Ini();
          C["name"] = key;
          C["designs"] = I[key];
          CachedLists._Tables.Add(C);
          }

        I = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "TableAclIds", R);
        foreach (string key in I.Keys)
          {
          // A TableAclIds value is split at commas: the first part becomes object and the second
          // aclid, so a value p,q gives object p and aclid q.
          string[] a = I[key].Split(",".ToCharArray());
          // The key is matched against the names from TableNames through GetTable.
          Ini T = CachedLists.GetTable(key);
          T["aclid"] = a[1];
          T["object"] = a[0];
          }
        }
      }
    #endregion





    public static Ini GetUserById(int id)
      {
      // Ids are compared as decimal strings, so 7 matches an entry whose id is "7". Reading User
      // may itself send the full Users request when that cache is empty.
      string s = id.ToString();
      List<Ini> local = CachedLists.User;
      if (local != null)
        foreach (Ini u in local)
          if (u["id"] == s)
            return u;

      // query using webservice
      Ini I = new Ini();
      I["sid"] = WebserviceRequest.SessionId;
      I["uid"] = s;
      // uid carries the id and aid is 0; GetUserByAid sends the reverse.
      I["aid"] = "0";
      Ini R = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadUser", I);
      // An empty reply means the user was not found and yields null.
      return R.Count > 0 ? R : null;
      }

    public static Ini GetUserByAid(int aid)
      {
      string s = aid.ToString();
      List<Ini> local = CachedLists.User;
      if (local != null)
        foreach (Ini u in local)
          if (u["aid"] == s)
            return u;

      // query using webservice
      Ini I = new Ini();
      I["sid"] = WebserviceRequest.SessionId;
      I["uid"] = "0";
      I["aid"] = s;
      Ini R = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadUser", I);
      return R.Count > 0 ? R : null;
      }

    public static Ini GetGroup(int id)
      {
      string s = id.ToString();
      List<Ini> local = CachedLists.Groups;
      if (local != null)
        foreach (Ini g in local)
          if (g["id"] == s)
            return g;

      // query using webservice
      Ini I = new Ini();
      I["sid"] = WebserviceRequest.SessionId;
      I["gid"] = s;
      Ini R = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadGroup", I);
      // As with users, an empty reply yields null.
      return R.Count > 0 ? R : null;
      }


    public static Ini GetPortal(int id)
      {
      string s = id.ToString();
      List<Ini> local = CachedLists.Portals;
      if (local != null)
        foreach (Ini p in local)
          if (p["id"] == s)
            return p;

      // query using webservice
      Ini I = new Ini();
      I["sid"] = WebserviceRequest.SessionId;
      I["id"] = s;
      Ini R = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portal"), "LoadPortal", I);
      return R.Count > 0 ? R : null;
      }


    /// <summary>
    /// Only the cache is searched; a name that is not found gives null without a service call.
    /// </summary>
    public static Ini GetTable(string name)
      {
      List<Ini> local = CachedLists.Tables;
      if (local != null)
        foreach (Ini t in local)
          if (t["name"] == name)
            return t;
      return null;
      }
    }
  }
