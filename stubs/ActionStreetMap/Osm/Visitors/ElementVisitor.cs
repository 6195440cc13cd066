// Stand-in for ActionStreetMap: ElementVisitor, the base of the visitors that turn OSM elements into scene models.
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Infrastructure.Utilities;
using ActionStreetMap.Osm.Entities;

namespace ActionStreetMap.Osm.Visitors
{
    public abstract class ElementVisitor
    {
        protected ElementVisitor(IModelVisitor modelVisitor, IObjectPool objectPool)
        {
            ModelVisitor = modelVisitor;
        }

        protected IModelVisitor ModelVisitor { get; private set; }

        public virtual void VisitRelation(Relation relation)
        {
        }
    }
}
