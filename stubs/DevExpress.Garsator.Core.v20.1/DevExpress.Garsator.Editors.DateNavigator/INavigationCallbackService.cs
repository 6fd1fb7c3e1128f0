// Stand-in for the editors' date navigator navigation callback contract (absent framework).
using System;
using System.Collections.Generic;

namespace DevExpress.Garsator.Editors.DateNavigator {
	public interface INavigationCallbackService {
		void ChangeView(DateNavigatorCalendarView state);
		void Move(DateTime dateTime);
		void Scroll(TimeSpan offset);
		void Select(IList<DateTime> selectedDates);
		void VisibleDateRangeChanged(bool isScrolling);
	}
}
