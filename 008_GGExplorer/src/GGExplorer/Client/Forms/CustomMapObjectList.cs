/*
 * A list of custom map objects that refuses to store null entries.
 */
using System.Collections.Generic;
using System.Linq;
using GGExplorer.Client.Map;
using GGExplorer.Client.BusinessLogic;
using gartenix.Core;

namespace GGExplorer.Client.Forms {
   class CustomMapObjectList: List<ICustomMapObject> {
      /// <summary>
      /// A null is logged with a stack trace instead of stored; because this hides rather than
      /// overrides Add, it runs only when called through a CustomMapObjectList reference.
      /// </summary>
      public new void Add(ICustomMapObject pObject) {
         if (pObject != null) {
            base.Add(pObject);
         } else {
            CLog.Instance.AppendWarning("CustomMapObjectList adding null from:");
            CLog.Instance.AppendStackTrace();
         }
      }
   }
}
