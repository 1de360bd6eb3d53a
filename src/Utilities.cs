/*
 * Helpers shared by the BLL classes: sequential code generation and quote escaping for SQL
 * literals.
 */
using System;
using System.Collections.Generic;

namespace BLL
{
    class Utilities
    {
        public static string NextID(string lastID, string prefixID, int lengthNumberID = 4)
        {
            if (lastID == "" || lastID == null) {
                lastID = prefixID + new string('0', lengthNumberID);
            } 
            // Example: lastID HD0009, prefix HD and length 4 give 10, and the loop stops at i = 2
            // and adds two zeros, giving HD0010. An empty lastID gives HD0001, and 10000 falls
            // through unpadded as HD10000.
            int nextID = int.Parse(lastID.Remove(0, prefixID.Length)) + 1;
            string strNumber = "";
            for (int i = 1;  i <= lengthNumberID; i++)
            {
                if (nextID < Math.Pow(10, i))
                {
                    for (int j = 1; j <= lengthNumberID - i; j++)
                    {
                        strNumber += "0";
                    }

                    return (prefixID + strNumber + nextID.ToString());
                }
            }
            return prefixID+ nextID;
        }

        public static string SqlText(object value)
        {
            if (value == null) return null;
            // Doubles each single quote, so it's becomes it''s inside a '...' literal; null stays
            // null and concatenates as empty text.
            return value.ToString().Replace("'", "''");
        }
    }
}
