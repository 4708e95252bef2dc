using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace SeeEyeShotViewer
{
    public class Cylinder
    {
        public Cylinder()
        {
            ListOfEntites = new List<Entity>();
        }

        public string SName { get => sName; set => sName = value; }
        public List<Entity> ListOfEntites { get => listOfEntites; set => listOfEntites = value; }

        private List<Entity> listOfEntites;

        string sName;

        public void AddEntityToList(Entity ent)
        {
            listOfEntites.Add(ent);
        }
    }
}
