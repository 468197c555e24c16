/*
 * An attribute whose constructor takes any number of types as arguments.
 */
using System;

namespace SolneNia
{
    public class NewItemTypesAttribute : Attribute
    {

        public NewItemTypesAttribute(params Type[] types)
        {

        }
    }
}
