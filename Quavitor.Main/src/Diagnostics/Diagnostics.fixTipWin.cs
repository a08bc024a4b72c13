/*
 * Keeps one shared tip popup and shows short text in it next to a given element. GetTipPopup
 * builds the popup on first use, stores it in cachedPopup and returns that same instance
 * afterwards. GetPopup forwards to GetTipPopup, and every display call goes through it. DisplayTip
 * and ShowPopupAt point the popup at a target, put the text into its TipMessage child and open it.
 * When the popup closes, its placement goes back to Center.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Quavitor.Control.TipWin;
using Quavitor.Control.QuaviTordow;

namespace Diagnostics
{   internal class TipPopup : System.Object
    {
		/// <summary>
		/// Holds the single popup as a plain object, and null means none has been built yet.
		/// GetTipPopup casts every read to Popup, so anything stored here must be a Popup.
		/// </summary>
		private static System.Object cachedPopup;
		#region _Build

		#region _Popup

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Controls.Primitives.Popup GetTipPopup()
		{
			// Only the first call, or the first call after SetCachedPopup(null), builds a popup,
			// and later calls return the cached one.
			if (cachedPopup == null)
			{
				System.Windows.Controls.Primitives.Popup popup = new Popup();
				SetAllowsTransparency(popup, true);
				SetClipToBounds(popup, true);
				// The popup is neither hit-testable nor focusable (see below), so the tip takes no
				// mouse input or focus from the window beneath it.
				SetHitTestVisible(popup, false);
				SetPopupAnimation(popup, PopupAnimation.Fade);
				SetPlacement(popup, PlacementMode.Center);
				SetFocusable(popup, false);
				// With StaysOpen true, clicks elsewhere do not close the popup, so it stays up
				// until IsOpen is set to false.
				SetStaysOpen(popup, true);
				SetChild(popup, new TipMessage());
				cachedPopup = popup;
				// The Closed handler is attached only here, so a popup put into the cache through
				// SetCachedPopup gets no placement reset.
				AddClosedHandler(cachedPopup, new System.EventHandler(OnPopupClosed));
			}
			return (System.Windows.Controls.Primitives.Popup)cachedPopup;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCachedPopup(System.Object a)
		{
			// Replaces the shared popup, and passing null makes the next GetTipPopup call build
			// and cache a new one.
			cachedPopup = a;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void OnPopupClosed(System.Object sender, System.Object e)
		{
			// Resets the placement on whatever popup is cached now. A mode chosen in ShowPopupAt
			// therefore does not carry over into a later DisplayTip, which never sets placement.
			SetPlacement(GetPopup(), PlacementMode.Center);
		}

		#endregion

		#region _Display

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisplayTip(System.Object text, System.Object target)
		{
			// The target is cast to UIElement, so it must be one or null, and ShowTipText casts
			// the text to String.
			SetPlacementTarget(GetPopup(), target);
			ShowTipText((TipMessage)GetChild(GetPopup()), text);
			// Setting IsOpen to true on a popup that is already open changes nothing, so an open
			// popup is closed first and then opened again.
			if (IsPopupOpen(GetPopup()))
			{
				SetPopupOpen(GetPopup(), false);
			}
			SetPopupOpen(GetPopup(), true);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowPopupAt(System.Object text, System.Object target, System.Windows.Controls.Primitives.PlacementMode placement)
		{
			SetPlacementTarget(GetPopup(), target);
			// Here the caller chooses the placement, and OnPopupClosed sets it back to Center when
			// the popup closes.
			SetPlacement(GetPopup(), placement);
			ShowTipText((TipMessage)GetChild(GetPopup()), text);
			if (IsPopupOpen(GetPopup()))
			{
				SetPopupOpen(GetPopup(), false);
			}
			SetPopupOpen(GetPopup(), true);
		}

		#endregion

		#endregion

		#region _Accessors

		/// <summary>
		/// Each accessor below casts its object argument to Popup or UIElement and sets one
		/// property, and an argument of another type throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowsTransparency(System.Object a, System.Boolean e)
		{
			((Popup)a).AllowsTransparency = e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetClipToBounds(System.Object a, System.Boolean e)
		{
			((UIElement)a).ClipToBounds = e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHitTestVisible(System.Object a, System.Boolean e)
		{
			((UIElement)a).IsHitTestVisible = e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPopupAnimation(System.Object a, System.Windows.Controls.Primitives.PopupAnimation e)
		{
			((Popup)a).PopupAnimation = e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPlacement(System.Object a, System.Windows.Controls.Primitives.PlacementMode e)
		{
			((Popup)a).Placement = e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFocusable(System.Object a, System.Boolean e)
		{
			((UIElement)a).Focusable = e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStaysOpen(System.Object a, System.Boolean e)
		{
			((Popup)a).StaysOpen = e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetChild(System.Object a, System.Object e)
		{
			((Popup)a).Child = (UIElement)e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClosedHandler(System.Object a, System.Object e)
		{
			((Popup)a).Closed += (System.EventHandler)e;
		}

		#endregion

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object GetPopup()
		{
			// Goes through GetTipPopup, so any caller gets a popup even before one has been built.
			return GetTipPopup();
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPlacementTarget(System.Object a, System.Object e)
		{
			((Popup)a).PlacementTarget = (UIElement)e;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object GetChild(System.Object a)
		{
			return ((System.Windows.Controls.Primitives.Popup)a).Child;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowTipText(System.Object a, System.Object e)
		{
			((TipMessage)a).ShowToolTip((System.String)e);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Boolean IsPopupOpen(System.Object a)
		{
			return ((System.Windows.Controls.Primitives.Popup)a).IsOpen;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPopupOpen(System.Object a, System.Boolean e)
		{
			((Popup)a).IsOpen = e;
		}
	}
}
