/*
 * Represents one node of a height-balanced interval tree keyed on a time interval. Each node holds
 * the appointments stored under exactly its interval, grouped by time zone key. It also caches
 * MinStart, MaxEnd and the height of its subtree. These cached values change only in
 * CalcNodeParams, which must run after Left or Right changes, with the children's values already
 * current.
 */
using DevExpress.Utils;
using DevExpress.XtraScheduler.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraScheduler.Internal
{
	class AppointmentTreeNode
	{
		TimeInterval interval;
		DateTime minStart, maxEnd;
		/// <summary>
		/// Buckets are keyed by the hash code of the time zone id, not the id string itself.
		/// </summary>
		Dictionary<int, AppointmentBaseCollection> appointments;
		int height = 1;

		public AppointmentTreeNode(TimeInterval interval, Appointment apt, string timeZoneId) 
		{
			this.interval = interval;
			minStart = this.interval.Start;
			maxEnd = this.interval.End;
			appointments = new Dictionary<int, AppointmentBaseCollection>();
			AppointmentBaseCollection colection = new AppointmentBaseCollection(DXCollectionUniquenessProviderType.MaximizePerformance);
			colection.Add(apt);
			appointments.Add(timeZoneId.GetHashCode(), colection);
		}

		/// <summary>
		/// Returns the bucket for the id followed by the "" bucket of zone-independent
		/// appointments. For "" itself, that bucket is returned only once, and a missing bucket
		/// counts as empty.
		/// </summary>
		public IEnumerable<Appointment> this[string timeZoneId]
		{
			get
			{
                AppointmentBaseCollection specificTimeZoneIdAppointments = appointments.Get(timeZoneId.GetHashCode()) ?? new AppointmentBaseCollection(DXCollectionUniquenessProviderType.AllowDuplicates);
                AppointmentBaseCollection commonTimeZoneIdAppointments = (timeZoneId.GetHashCode() != "".GetHashCode() ? appointments.Get("".GetHashCode()) : null) ?? new AppointmentBaseCollection(DXCollectionUniquenessProviderType.AllowDuplicates);
                return specificTimeZoneIdAppointments.Concat(commonTimeZoneIdAppointments);
			}
		}

		public int Height { get { return height; } }
		public DateTime Start { get { return interval.Start; } }
		public DateTime End { get { return interval.End; } }
		public DateTime MinStart { get { return minStart; } }
		public DateTime MaxEnd { get { return maxEnd; } }
		public TimeInterval Interval { get { return interval; } }
		/// <summary>
		/// Works because RemoveAppointment drops buckets that become empty.
		/// </summary>
		public bool IsEmpty { get { return appointments.Count == 0; } }
		public AppointmentTreeNode Left { get; set; }
		public AppointmentTreeNode Right { get; set; }

		public void AddAppointment(Appointment apt, string timeZoneId) 
		{ 
			int timeZoneHash = timeZoneId.GetHashCode();
			var colection = appointments.Get(timeZoneHash);
			if (colection == null)
			{
				colection = new AppointmentBaseCollection(DXCollectionUniquenessProviderType.MaximizePerformance);
				appointments.Add(timeZoneHash, colection);
			}
			colection.Add(apt);
		}
		/// <summary>
		/// Removing from a missing bucket does nothing.
		/// </summary>
		public void RemoveAppointment(Appointment apt, string timeZoneId) 
		{
			int timeZoneHash = timeZoneId.GetHashCode();
			var colection = appointments.Get(timeZoneHash);
			if(colection == null)
				return;
			colection.Remove(apt);
			if (colection.Count == 0)
				appointments.Remove(timeZoneHash);
		}
		public void CalcNodeParams() 
		{ 
			CalcMinStart();
			CalcMaxEnd();
			CalcHeight();
		}

		/// <summary>
		/// Only this node and Left are considered.
		/// </summary>
		protected void CalcMinStart()
		{ 
			minStart = Start;
			if (Left != null && Left.MinStart < MinStart)
				minStart = Left.MinStart;
		}
		/// <summary>
		/// Takes the maximum over the node and both children; for example, a node ending 10:00 with
		/// a left subtree ending 12:00 and a right one ending 11:00 gets 12:00.
		/// </summary>
		protected void CalcMaxEnd()
		{
			maxEnd = End;
			if (Left != null && Left.MaxEnd > maxEnd)
				maxEnd = Left.MaxEnd;
			if (Right != null && Right.MaxEnd > maxEnd)
				maxEnd = Right.MaxEnd;
		}
		/// <summary>
		/// A null child counts as height 0, so a leaf gets height 1.
		/// </summary>
		protected void CalcHeight()
		{
			int left = Left.GetHeight();
			int right = Right.GetHeight();
			height = (left > right ? left : right) + 1;
		}
	}

	static class AppointmentTreeNodeExt
	{
		public static int GetHeight(this AppointmentTreeNode node)
		{ 
			if (node == null)
				return 0;
			return node.Height;
		}
		/// <summary>
		/// A positive value means right-heavy; for example, a right height of 2 with no left child
		/// gives 2.
		/// </summary>
		public static int GetBalanceFactor(this AppointmentTreeNode node)
		{
			if (node == null)
				return 0;
			return node.Right.GetHeight() - node.Left.GetHeight();
		}
	}
}
