/*
 * Holds a read-only nation name and 16-bit ID; ToString returns just the name.
 */
using System;

namespace FMHTool
{
    public class NationListItem
    {
        private String _name;
        private short _id;

        public NationListItem(String name, short id)
        {
            _name = name;
            _id = id;
        }

        public String Name
        {
            get { return (_name); }
        }

        public short ID
        {
            get { return (_id); }
        }

        public override string ToString()
        {
            // Throws if the item was built with a null name.
            return (_name.ToString());
        }
    }
}
