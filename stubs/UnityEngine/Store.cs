// Stand-in for the app store's in-app purchase: Buy answers unpaid (false), except for a product that a test marked with SetPaid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        static readonly HashSet<string> paid = new HashSet<string>();
        static Store() => Engine.onReset += paid.Clear;
        public static void SetPaid(string productId) => paid.Add(productId);
        public static void Buy(string productId, Action<bool> done)
        {
            bool ok = paid.Contains(productId);
            Engine.Record("store " + productId + (ok ? " paid" : " unpaid"));
            done(ok);
        }
    }
}
