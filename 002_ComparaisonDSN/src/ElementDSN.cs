/*
 * Holds one parsed file line: the code from its first comma-separated field and the value
 * assembled from the rest.
 */
using System;

namespace ComparaisonDSN
{
    class ElementDSN
    {
        private String FCodeDsn;
        private String FValueDsn;
        public String CodeDsn
        {
            get { return FCodeDsn; }
            set { FCodeDsn = value; }
        }

        public String ValueDsn
        {
            get { return FValueDsn; }
            set { FValueDsn = value; }
        }

        public ElementDSN(String aCodeDSN,String aValueDSN)
        {
            CodeDsn = aCodeDSN;
            ValueDsn = aValueDSN;
        }
    }
}
