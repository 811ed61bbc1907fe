/*
 * Holds a named place element with a type and a distance, all fixed at construction, plus a
 * settable Parent reference that can link fields into a chain. ToString describes the field and
 * only its immediate parent, printing NULL when there is none.
 */
using System;

namespace Jalterex.Gps
{
    /// <summary>
    /// Summary description for PlaceField.
    /// </summary>
    public class PlaceField
    {
        private String name = String.Empty;
        private PlaceFieldType type;
        private Double distance;
        /// <summary>
        /// A null parent marks the top of a chain. Nothing here prevents cycles, but ToString reads
        /// only one level up and so never recurses.
        /// </summary>
        private PlaceField parent = null;

        public PlaceField(String name, PlaceFieldType type, Double distance)
        {
            this.name = name;
            this.type = type;
            this.distance = distance;
        }

        public Double Distance
        {
            get
            {
                return distance;
            }
        }

        public String Name
        {
            get
            {
                return name;
            }
        }

        public PlaceFieldType Type
        {
            get
            {
                return type;
            }
        }

        public PlaceField Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public override String ToString()
        {
            // The output takes the form "{Type} {Name}, distance {Distance}, parent {ParentType}
            // {ParentName}". Distance is formatted with the current culture.
            return String.Format("{0} {1}, distance {2}, parent {3}", this.Type, this.Name, this.Distance, ((this.Parent != null) ? String.Format("{0} {1}", this.Parent.Type, this.Parent.Name) : "NULL"));
        }
    }
}
