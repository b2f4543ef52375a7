/*
 * Nested helpers of FrmMain. In aw, a closure reads the IM credentials and signing fields from the
 * login entity held by its outer aw. It passes them to the helpers' InitIM and records in a flag
 * whether that call threw. A failure is logged to the file logger and is not rethrown. Set outer
 * before calling Run. ax holds a hot-action string and a reference to the main form.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
namespace WELVOLIN.POS.Forms
{
	public partial class FrmMain : FrmBase
	{
		private sealed partial class aw
		{
			/// <summary>
			/// Blocks the calling thread for a milliseconds.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Sleep(int a)
			{
				Thread.Sleep(a);
			}
			private sealed partial class InitImClosure
			{
				/// <summary>
				/// Must be an aw whose entity is an API_LoginEntity. Run casts it without checks,
				/// so any other value throws inside the try and ends as a logged failure.
				/// </summary>
				public object outer;
				/// <summary>
				/// Result of the last Run: false once InitIM returns, true after any exception.
				/// </summary>
				public bool failed;
				[MethodImpl(MethodImplOptions.NoInlining)]
				public InitImClosure()
				{
					Initialize();
					AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				public void Run()
				{
					try
					{
						// App key, signature, random string and timestamp come from the entity's
						// payload, while user name and password come from the entity itself. A
						// null entity or payload throws here and is caught below.
						InitIM(GetAppKey(GetPayload(((aw)outer).entity)), GetImUserName(((aw)outer).entity), GetImPassword(((aw)outer).entity), GetSignature(GetPayload(((aw)outer).entity)), GetRandomStr(GetPayload(((aw)outer).entity)), GetTimestamp(GetPayload(((aw)outer).entity)));
						failed = false;
					}
					catch (Exception ex)
					{
						// The log message is looked up by a fixed id and written together with the
						// caught exception.
						WriteError(GetFileLoger(), GetString(13186), ex);
						failed = true;
					}
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void Initialize()
				{
					JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.DOILGIBLMLAHEGCMPDOBECMPJCJBKDICKLBB();
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static bool ReturnTrue()
				{
					return true;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static bool ReturnFalse()
				{
					return false;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetPayload(object a)
				{
					return ((API_LoginEntity)a).payload;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetAppKey(object a)
				{
					return ((API_Payload)a).appkey;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetImUserName(object a)
				{
					return ((API_LoginEntity)a).im_username;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetImPassword(object a)
				{
					return ((API_LoginEntity)a).im_password;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetSignature(object a)
				{
					return ((API_Payload)a).signature;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetRandomStr(object a)
				{
					return ((API_Payload)a).random_str;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetTimestamp(object a)
				{
					return ((API_Payload)a).timestamp;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void InitIM(object a, object b, object c, object e, object g, object m)
				{
					// Each argument is cast to string, so a non-string field value throws
					// InvalidCastException, which Run catches.
					WELVOLIN.POS.Helpers.Common.InitIM((string)a, (string)b, (string)c, (string)e, (string)g, (string)m);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetFileLoger()
				{
					return LogFactory.FileLoger;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static object GetString(int a)
				{
					return GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(a);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static void WriteError(object a, object b, object c)
				{
					((IFileLoger)a).WriteError((string)b, (Exception)c);
				}
			}
		}
		private sealed partial class ax
		{
			/// <summary>
			/// Set by whoever creates this object; its constructor does not assign either field.
			/// </summary>
			public string strHotAction;
			public FrmMain frmMain;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ax()
			{
				AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
				AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			}
		}
	}
}
