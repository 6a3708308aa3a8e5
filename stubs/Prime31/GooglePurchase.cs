// Stand-in for Prime31's Google Play billing plug-in, which can't be had here: the purchase that the game hands on.
using System.Collections.Generic;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;

        public GooglePurchase(Dictionary<string, object> dict)
        {
            if (dict.TryGetValue("productId", out object id))
                productId = id as string;
        }
    }
}
