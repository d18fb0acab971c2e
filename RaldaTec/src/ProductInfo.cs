/*
 * Holds the five '#'-separated fields decoded from a product key.
 */
using System;

namespace RaldaTec
{
    public class ProductInfo
    {
        public string Application;
        public string Version;
        public string Company;
        public string Username;
        public string Machine;
    }
}
