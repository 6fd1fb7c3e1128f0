/*
 * Event data wrapping the resource items to validate. The list is kept and returned by reference,
 * so changes to its contents are seen by the code that raised the event.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Reporting
{
    public class ResourceItemsValidationEventArgs : EventArgs
    {
        IList<ResourceItem> resourceItems;
        public ResourceItemsValidationEventArgs(IList<ResourceItem> resourceItems) 
        {
            this.resourceItems = resourceItems;
        }

        public IList<ResourceItem> ResourceItems
        {
            get { return resourceItems; }
        }
    }
}
