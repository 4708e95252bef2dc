// ReSharper disable once CheckNamespace
namespace SeeEyeShotViewer
{
    // A layer of the xml file: <Layer id="1" name="2D/3D Plan" selectable="Off"/>
    public class SeeLayer
    {
        public SeeLayer(int id, string name, bool selectable)
        {
            Id = id;
            Name = name;
            Selectable = selectable;
        }

        public int Id { get; }
        public string Name { get; }
        public bool Selectable { get; }
    }
}
