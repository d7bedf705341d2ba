/*
 * Carries a controller reset or reboot notification with an integer event type alongside its
 * source object. The four public constants define the known types. toString renders the type's
 * constant name, and it traces and prints UNKNOWN for anything else.
 */
namespace com.galdalor.apps.scom
{
	using com.galdalor.apps.scom;
	using devmgr.trace;
	using ikvm.@internal;
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using System.Text;
	
	
	[Serializable]
	public class ResetCntrlEvent : java.util.EventObject
	{
		
		/// <summary>
		/// Stored exactly as given; values outside the four constants are accepted and only noticed
		/// by toString.
		/// </summary>
		private int m_EventType;
		public const int SENDING_RESET_TO_CONTROLLER = 0;
		public const int CONTROLLER_REBOOT_START = 1;
		public const int CONTROLLER_REBOOT_DONE = 2;
		public const int SENT_RESET_TO_CONTROLLER = 3;
		
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {8, 105, 103})]
		public ResetCntrlEvent(object source, int type) : base(source)
		{
			this.m_EventType = type;
		}
		
		public virtual int getEventType()
		{
			return this.m_EventType;
		}
		
		/// <summary>
		/// Appends the matching constant name to "Event Type : ". For example, type 3 gives "Event
		/// Type : SENT_RESET_TO_CONTROLLER". An unknown type is traced on component 79 every time
		/// this runs, with no isTracing check, and gives "Event Type : UNKNOWN".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {41, 102, 191, 1, 123, 133, 123, 165, 123, 133, 123, 133, 159, 7, 155})]
		public override string toString()
		{
			string text = "Event Type : ";
			switch (this.m_EventType)
			{
				case 0: 
					text = new java.lang.StringBuilder().append(text).append("SENDING_RESET_TO_CONTROLLER").toString();
					break;
				case 3: 
					text = new java.lang.StringBuilder().append(text).append("SENT_RESET_TO_CONTROLLER").toString();
					break;
				case 1: 
					text = new java.lang.StringBuilder().append(text).append("CONTROLLER_REBOOT_START").toString();
					break;
				case 2: 
					text = new java.lang.StringBuilder().append(text).append("CONTROLLER_REBOOT_DONE").toString();
					break;
				default: 
					Trace.println(79, new java.lang.StringBuilder().append("ResetCntrlEvent has unknown event type ").append(this.m_EventType).toString());
					text = new java.lang.StringBuilder().append(text).append("UNKNOWN").toString();
					break;
			}
			return text;
		}
		
		[HideFromJava]
		protected ResetCntrlEvent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
