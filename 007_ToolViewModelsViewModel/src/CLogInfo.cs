/*
 * Holds one log entry as public fields: its text in logs and an integer type in Ntype.
 */
using GalaSoft.MvvmLight;
using ToolModels;
using ToolCore;
using System.Windows;
using VideoNetSDK;
using GalaSoft.MvvmLight.Command;
using System.Windows.Media.Animation;

namespace ToolViewModels.ViewModel
{
	public class CLogInfo
	{
		public string logs;
		public int Ntype;
		public CLogInfo()
		{
		}
	}
}
