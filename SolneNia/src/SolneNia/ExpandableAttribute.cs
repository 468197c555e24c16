/*
 * Two marker attributes: one carries no data, and the other stores one flag passed to its
 * constructor.
 */
using System;
using System.ComponentModel;

namespace SolneNia
{
    public class ExpandableObjectAttribute : System.Attribute
    {
        #region Construction

        public ExpandableObjectAttribute() { }

        #endregion
    }

    /// <summary>
    /// At most one per target, and subclasses of the target inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true, 
        AllowMultiple = false)]
    public class BrowsableAttribute : Attribute
    {
        public bool Browsable { get; set; }

        public BrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }
    }


}
