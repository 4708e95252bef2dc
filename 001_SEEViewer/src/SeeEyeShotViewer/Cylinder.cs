/*
 * Holds a name and a list of entities; the constructor creates an empty list that AddEntityToList
 * appends to.
 */
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace SeeEyeShotViewer
{
    public class Cylinder
    {
        public Cylinder()
        {
            ListOfEntities = new List<Entity>();
        }

        public string SName { get => sName; set => sName = value; }
        /// <summary>
        /// The setter can replace the list; if it is set to null, AddEntityToList throws.
        /// </summary>
        public List<Entity> ListOfEntities { get => listOfEntities; set => listOfEntities = value; }

        private List<Entity> listOfEntities;

        string sName;

        public void AddEntityToList(Entity ent)
        {
            listOfEntities.Add(ent);
        }
    }
}
