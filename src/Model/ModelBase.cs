/*
 * Base for models that need a string key; the constructor fills it with a new GUID.
 */
using System;

namespace VallaVik.Model
{
    public class ModelBase
    {
        public string PKeyID { get; set; }
        public ModelBase()
        {
            // An object initializer runs after this constructor, so a key set there replaces the
            // generated GUID.
            if (String.IsNullOrEmpty(PKeyID))
            {
                PKeyID = Guid.NewGuid().ToString();
            }
        }
    }
}
