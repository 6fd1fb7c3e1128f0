/*
 * Resource keys for diagram shapes and themes that pair a string key with an ordinal Id, so keys
 * can be ordered by creation.
 */
using DevExpress.Diagram.Core;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
namespace DevExpress.Garsator.Diagram {
	public class DiagramResourceKey : ResourceKey, IOrderedKey {
		/// <summary>
		/// Thread-static, so each thread counts from 0 on its own: the first key made on a thread
		/// gets Id 0, the next 1, and ids repeat across threads.
		/// </summary>
		[ThreadStatic]
		static int idCore;
		readonly int id;
		readonly string resourceKey;
		public int Id {
			get { return id; }
		}
		public string ResourceKey {
			get { return resourceKey; }
		}
		public override Assembly Assembly {
			// Returns null, so the key names no assembly.
			get { return null; }
		}
		public DiagramResourceKey(string resourceKey) {
			id = idCore++;
			this.resourceKey = resourceKey;
		}
	}
	public class ShapeKey : DiagramResourceKey {
		public ShapeKey(string resourceKey) : base(resourceKey) { }
	}
	public class ThemeKey : DiagramResourceKey {
		public ThemeKey(string resourceKey) : base(resourceKey) { }
	}
}
