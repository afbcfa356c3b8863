/*
 * Holds one bit field's attributes as plain strings, plus a list of description strings.
 */
using System;
using System.Collections.Generic;

namespace AlraVio
{
    public class BitDescription
    {
        public string Index;
        public string ReadOnly;
        public string Type;
        public string Name;
        public string ResetValue;
        public List<string> Description;

    }
}
