/*
 * Treats two product codes as equal when they are the same reference or match on Product, Model
 * and SubModel, checked in that order.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ProductCodeEqualityComparer : IEqualityComparer<ProductCode>
    {
        public bool Equals(ProductCode x, ProductCode y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x.Product != y.Product)
            {
                return false;
            }
            if (x.Model != y.Model)
            {
                return false;
            }
            if (x.SubModel != y.SubModel)
            {
                return false;
            }
            return true;
        }

        public int GetHashCode(ProductCode obj)
        {
            // Every value hashes to 0, so the hash never contradicts Equals, but hashed
            // collections put all items in one bucket.
            return 0;
        }
    }
}
