// Stand-in for ActionStreetMap: ElementVisitor, headless, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ActionStreetMap.Core;
using ActionStreetMap.Core.Scene;
using ActionStreetMap.Core.Scene.Models;
using ActionStreetMap.Core.Utilities;
using ActionStreetMap.Explorer;
using ActionStreetMap.Explorer.Infrastructure;
using ActionStreetMap.Explorer.Themes;
using ActionStreetMap.Infrastructure.Config;
using ActionStreetMap.Infrastructure.Dependencies;
using ActionStreetMap.Infrastructure.Diagnostic;
using ActionStreetMap.Infrastructure.IO;
using ActionStreetMap.Infrastructure.Utilities;
using ActionStreetMap.Osm.Entities;
using ActionStreetMap.Osm.Helpers;

namespace ActionStreetMap.Osm.Visitors
{
    public abstract class ElementVisitor
    {
        public ElementVisitor(IModelVisitor modelVisitor, IObjectPool objectPool) { }
        public IModelVisitor ModelVisitor { get; set; }
        public virtual void VisitRelation(ActionStreetMap.Osm.Entities.Relation relation) { throw new System.NotImplementedException(); }
    }
}
