/*
 * Adds a hover preview to a decorated accordion item. Pointer enter and leave on the hosting
 * ListBoxEditItem start two DispatcherTimers, and their ticks open or close an
 * AccordionFlyoutControl found by name near this element. The show timer waits PeekFormShowDelay
 * and the hide timer waits PeekFormHideDelay, both read from the accordion. Entering again before
 * the hide fires cancels it, so the preview stays open. The handlers share isFlyoutOpen and
 * storedToolTip to keep the container's tooltip cleared while a preview is pending or open.
 */
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.WindowsUI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Flyout;
using DevExpress.Garsator.Accordion.Utils;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Editors.Flyout.Native;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Accordion {
	public class OverflowItemDecorator : CollapsedItemDecorator {
		#region static
		#region ctor
		/// <summary>
		/// Each tick handler stops its own timer, so every start fires at most once.
		/// </summary>
		public OverflowItemDecorator() {
			showPeekFormTimer = new DispatcherTimer();
			hidePeekFormTimer = new DispatcherTimer();
			showPeekFormTimer.Tick += OnShowPeekFormTimerTick;
			hidePeekFormTimer.Tick += OnHidePeekFormTimerTick;
		}
		#endregion
		#endregion
		AccordionItem AccordionItem { get { return Item as AccordionItem; } }
		/// <summary>
		/// Requires an attached accordion and an item that has a peek form template with the
		/// attached AllowPeekForm turned on.
		/// </summary>
		bool CanShowPeekForm {
			get { return Accordion != null && Item != null && AccordionItem.HasPeekFormTemplate && AccordionItem.GetAllowPeekForm(AccordionItem); }
		}
		DispatcherTimer showPeekFormTimer;
		DispatcherTimer hidePeekFormTimer;
		bool isFlyoutOpen;
		AccordionFlyoutControl flyout;
		ListBoxEditItem decoratorContainer;
		object storedToolTip;

		/// <summary>
		/// Runs after the base has set up header and tooltip handling. This UpdateTemplateParts is
		/// this class's own private method and runs in addition to the base one.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			UpdateTemplateParts();
		}
		/// <summary>
		/// Closes any preview from the previous template and moves the pointer handlers from the
		/// old container to the new one, so reapplying the template does not subscribe twice.
		/// </summary>
		void UpdateTemplateParts() {
			flyout = GetFlyout();
			CloseFlyout();
			if (decoratorContainer != null) {
				decoratorContainer.MouseEnter -= OnContainerMouseEnter;
				decoratorContainer.MouseLeave -= OnContainerMouseLeave;
			}
			decoratorContainer = LayoutHelper.FindParentObject<ListBoxEditItem>(this);
			if(decoratorContainer != null) {
				decoratorContainer.MouseEnter += OnContainerMouseEnter;
				decoratorContainer.MouseLeave += OnContainerMouseLeave;
			}
		}
		void OnContainerMouseEnter(object sender, MouseEventArgs e) {
			ShowPeekOnMouseEnter();
		}
		void OnContainerMouseLeave(object sender, MouseEventArgs e) {
			HidePeekFormOnMouseLeave();
		}
		void ShowPeekOnMouseEnter() {
			if(!CanShowPeekForm) return;
			showPeekFormTimer.Stop();
			hidePeekFormTimer.Stop();
			// The tooltip is put aside and cleared so that it does not show over the preview;
			// CloseFlyout, or leaving before the preview opens, puts it back. While the preview is
			// open the tooltip is already cleared, so the stored value is kept.
			if(!isFlyoutOpen)
				storedToolTip = decoratorContainer.ToolTip;
			decoratorContainer.SetCurrentValue(ToolTipProperty, null);
			if(!isFlyoutOpen) {
				showPeekFormTimer.Interval = TimeSpan.FromMilliseconds(AccordionControl.GetPeekFormShowDelay(Accordion));
				showPeekFormTimer.Start();
			}
		}
		/// <summary>
		/// Leaving while the preview is open schedules the close instead of closing at once.
		/// Leaving before the preview opens restores the tooltip right away.
		/// </summary>
		internal void HidePeekFormOnMouseLeave() {
			if(!CanShowPeekForm) return;
			showPeekFormTimer.Stop();
			hidePeekFormTimer.Stop();
			if(isFlyoutOpen) {
				hidePeekFormTimer.Interval = TimeSpan.FromMilliseconds(AccordionControl.GetPeekFormHideDelay(Accordion));
				hidePeekFormTimer.Start();
			} else
				decoratorContainer.Do(x => x.SetValue(FrameworkElement.ToolTipProperty, storedToolTip));
		}
		/// <summary>
		/// Conditions are checked again because state may have changed during the delay. Placement
		/// is Right when the accordion is expanded and Top otherwise. If the template's content is
		/// itself a Flyout, that new instance becomes the content and its ShowIndicator is copied;
		/// any other template is used as the ContentTemplate.
		/// </summary>
		void OnShowPeekFormTimerTick(object sender, EventArgs e) {
			showPeekFormTimer.Stop();
			if(!CanShowPeekForm || flyout == null || flyout.IsOpen || Accordion == null) return;
			flyout.Settings.SetValue(FlyoutSettings.PlacementProperty, this.Accordion.IsExpanded ? FlyoutPlacement.Right : FlyoutPlacement.Top);
			var peekFormTemplate = GetPeekFormFlyout(this.AccordionItem.GetActualPeekFormTemplate());
			if(peekFormTemplate != null) {
				flyout.Content = peekFormTemplate;
				flyout.Settings.SetValue(FlyoutSettings.ShowIndicatorProperty, peekFormTemplate.ShowIndicator);
			} else
				flyout.ContentTemplate = this.AccordionItem.GetActualPeekFormTemplate();
			OpenFlyout();
		}
		void OnHidePeekFormTimerTick(object sender, EventArgs e) {
			hidePeekFormTimer.Stop();
			CloseFlyout();
		}
		void OpenFlyout() {
			flyout.DataContext = this.AccordionItem.With(x => x.DataContext);
			flyout.PlacementTarget = this;
			flyout.IsOpen = true;
			isFlyoutOpen = true;
		}
		/// <summary>
		/// Closes both the flyout and its popup, then restores the stored tooltip. This also runs
		/// when the template is reapplied.
		/// </summary>
		void CloseFlyout() {
			if(flyout != null) {
				flyout.IsOpen = false;
				flyout.Popup.Do(x => x.IsOpen = false);
			}
			isFlyoutOpen = false;
			decoratorContainer.Do(x => x.SetValue(FrameworkElement.ToolTipProperty, storedToolTip));
		}
		Flyout GetPeekFormFlyout(DataTemplate peekFormTemplate) {
			return peekFormTemplate.LoadContent() as Flyout;
		}
		const string PART_AccordionFlyout = "PART_AccordionFlyout";
		/// <summary>
		/// Looks up the flyout by name inside the nearest Grid ancestor.
		/// </summary>
		AccordionFlyoutControl GetFlyout() {
			var container = LayoutHelper.FindParentObject<Grid>(this);
			return (AccordionFlyoutControl)LayoutHelper.FindElementByName(container, PART_AccordionFlyout);
		}
	}
}
