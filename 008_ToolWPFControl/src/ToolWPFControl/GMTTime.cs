/*
 * Holds 37 localized strings as public static fields, each fetched once through
 * LangHelper.GetResource with its own resource key. There are no methods, so callers read the
 * fields directly. The lookups run during type initialization, before any of these fields is first
 * read, so the values reflect the resources available at that moment and are not fetched again
 * afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using ToolCore;
using ToolWPFControl;
using System.Windows.Threading;

namespace ToolWPFControl
{
	/// <summary>
	/// Has only static members, so an instance would carry no state and nothing here needs one.
	/// </summary>
	public class GMTTime

	{
			
		/// <summary>
		/// Static initializers run in textual order, so the keys are requested from _0 upward. The
		/// fields are not readonly, so any code may replace a value later, and every reader after
		/// that sees the replacement.
		/// </summary>
		public static string str_gmt__12=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_0");
		public static string str_gmt__11=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_1");
		public static string str_gmt__10=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_2");
		public static string str_gmt__9_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_3");
		public static string str_gmt__9=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_4");
		public static string str_gmt__8=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_5");
		public static string str_gmt__7=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_6");
		public static string str_gmt__6=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_7");
		public static string str_gmt__5=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_8");
		public static string str_gmt__4=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_9");
		public static string str_gmt__3_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_10");
		public static string str_gmt__3=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_11");
		public static string str_gmt__2=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_12");
		public static string str_gmt__1=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_13");
		/// <summary>
		/// Key suffixes count positions in this list rather than following the field name. This
		/// field takes _14, the fifteenth key, and the next field, str_gmt_1, takes _15.
		/// </summary>
		public static string str_gmt=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_14");
		public static string str_gmt_1=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_15");
		public static string str_gmt_2=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_16");
		public static string str_gmt_3=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_17");
		public static string str_gmt_3_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_18");
		public static string str_gmt_4=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_19");
		public static string str_gmt_4_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_20");
		public static string str_gmt_5=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_21");
		public static string str_gmt_5_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_22");
		public static string str_gmt_5_45=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_23");
		public static string str_gmt_6=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_24");
		public static string str_gmt_6_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_25");
		public static string str_gmt_7=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_26");
		public static string str_gmt_8=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_27");
		public static string str_gmt_8_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_28");
		public static string str_gmt_8_45=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_29");
		public static string str_gmt_9=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_30");
		public static string str_gmt_9_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_31");
		public static string str_gmt_10=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_32");
		public static string str_gmt_10_30=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_33");
		public static string str_gmt_11=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_34");
		public static string str_gmt_12=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_35");
		/// <summary>
		/// This is the last entry and it uses key _36. Any field added here needs a matching
		/// resource key, because each value comes only from its GetResource lookup.
		/// </summary>
		public static string str_gmt_13=LangHelper.GetResource("ToolWPFControl_CustomParameter_cs_gmt_36");
        
	}
}
