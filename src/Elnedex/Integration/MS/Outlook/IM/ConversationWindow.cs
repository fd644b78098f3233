/*
 * Gives COM callers a conversation window that owns one Conversation. The window creates that
 * Conversation in its constructor from the destination string and returns the same instance from
 * its Conversation property. Geometry and state are fixed values. The positioning, docking and
 * closing members accept their arguments without acting on them, so the reported values stay the
 * same across calls.
 */
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace Elnedex.Integration.MS.Outlook.IM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IConversationWindow))]
	[ComSourceInterfaces(typeof(_IConversationWindowEvents))]
	public class ConversationWindow : UCCollaborationLib.ConversationWindow
	{
		public ConversationWindow(string destination)
		{
			// Created once per window, and the same instance is returned on every read of
			// Conversation.
			_Conversation = new Conversation(destination);
		}

		#region _IConversationWindowEvents_Event

		public event _IConversationWindowEvents_OnNeedsAttentionEventHandler? OnNeedsAttention;

		public event _IConversationWindowEvents_OnNeedsSizeChangeEventHandler? OnNeedsSizeChange;

		#endregion _IConversationWindowEvents_Event

		#region IConversationWindow
		void IConversationWindow.Close()
		{
		}
		void IConversationWindow.CloseExtensibilityWindow(string _applicationId)
		{
		}
		/// <summary>
		/// The library's Conversation type is written in full because this namespace has its own
		/// Conversation class. The field converts to it because the local class implements that
		/// interface.
		/// </summary>
		UCCollaborationLib.Conversation IConversationWindow.Conversation
		{
			get
			{
				return _Conversation;
			}
		}
		/// <summary>
		/// Dock, Undock, Move, Resize, MoveAndResize, Close and the extensibility-window methods
		/// have empty bodies. So IsDocked stays false, and Left, Top, Width and Height keep
		/// reporting 0, 0, 320 and 240 after any of these calls.
		/// </summary>
		void IConversationWindow.Dock(long _parentHWND)
		{
		}
		void IConversationWindow.FlashExtensibilityWindow(string _applicationId, bool _flash)
		{
		}
		long IConversationWindow.Handle
		{
			get
			{
				return 0;
			}
		}
		int IConversationWindow.Height
		{
			get
			{
				return 240;
			}
		}
		bool IConversationWindow.IsDocked
		{
			get
			{
				return false;
			}
		}
		bool IConversationWindow.IsFullScreen
		{
			get
			{
				return false;
			}
		}
		int IConversationWindow.Left
		{
			get
			{
				return 0;
			}
		}
		void IConversationWindow.Move(int _left, int _top)
		{
		}
		void IConversationWindow.MoveAndResize(int _left, int _top, int _width, int _height)
		{
		}
		AsynchronousOperation IConversationWindow.OpenExtensibilityWindow(string _applicationId, dynamic? _callback, dynamic? _state)
		{
			// Returns null instead of an AsynchronousOperation, so the caller gets no operation
			// object to track.
			return null;
		}
		long IConversationWindow.ParentWindow
		{
			get
			{
				return 0;
			}
		}
		void IConversationWindow.Resize(int _width, int _height)
		{
		}
		int IConversationWindow.Top
		{
			get
			{
				return 0;
			}
		}
		void IConversationWindow.Undock()
		{
		}
		int IConversationWindow.Width
		{
			get
			{
				return 320;
			}
		}

		#endregion IConversationWindow

		#region Implementation
		private Conversation _Conversation;
		#endregion Implementation
	}
}
