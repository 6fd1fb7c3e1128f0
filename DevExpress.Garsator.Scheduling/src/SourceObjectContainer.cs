/*
 * Base for objects that wrap an arbitrary source object under a set of mappings and expose an Id,
 * with change notification. Bind first undoes any previous binding, then stores the source and
 * mappings, and calls the derived Bind only when both are present.
 */
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	public abstract class SourceObjectContainer : NotifyPropertyChangedBase {
		/// <summary>
		/// Starts at -1 until other code in the assembly assigns it.
		/// </summary>
		internal int index;
        object id;
        object sourceObject;
		/// <summary>
		/// With initCustomFields false, CustomFields stays null.
		/// </summary>
		protected SourceObjectContainer(bool initCustomFields = true) {
			index = -1;
            if(initCustomFields)
                CustomFields = new ExpandoDictionaryObject(this);
        }
		public object Id {
            get { return id; }
            set { SetProperty(ref id, value, nameof(Id)); }
        }
        public object SourceObject {
            get { return sourceObject; }
            private set { SetProperty(ref sourceObject, value, nameof(SourceObject)); }
        }
        public ExpandoDictionaryObject CustomFields { get; private set; }
		internal MappingsBase Mappings { get; private set; }
        internal void Bind(object sourceObject, MappingsBase mappings) {
            // Unbinding comes first, so passing a null source or null mappings still tears down
            // the previous binding.
            UnBind();
            SourceObject = sourceObject;
            Mappings = mappings;
            if(SourceObject != null && Mappings != null)
                Bind();
        }
        protected abstract void UnBind();
        protected abstract void Bind();
	}
}
