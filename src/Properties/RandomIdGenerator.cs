/*
 * Builds random fixed-length IDs from a character set and keeps drawing until a prefixed ID is not
 * in the caller's list.
 */
using System;
using System.Collections.Generic;

namespace WelriRex.Properties
{
    public class RandomIdGenerator
    {
        private Random rand;
        private char[] allowable;
        private int length = 4;

        public RandomIdGenerator(int characters = 4, string allowablecharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789")
        {
            this.length = characters;
            this.rand = new Random();
            this.allowable = allowablecharacters.ToCharArray();
        }

        public string GetNewID (IList<string> takenIDs, string idprefix="")
        {
            string id = "";

            while (true)
            {
                id = idprefix + NextID();
                // The lower-cased ID is looked up, so takenIDs is matched in lower case. With the
                // defaults, 36 characters and length 4, there are 1,679,616 combinations per
                // prefix.
                if (takenIDs.Contains(id.ToLower()) == false)
                { break; }
            }

            return id;
        }

        private string NextID()
        {
            string uid = "";

            for (int i = 0; i < this.length; i++)
            { uid = uid + this.allowable[rand.Next(this.allowable.Length)].ToString(); }

            return uid;
        }
    }
}
