// Stand-in for the maker's DVDVideoSoft.Utils library: registry writes, the programs' registry
// keys and the GPU probe. The real probe looks at the GPU, its driver and the installed codecs;
// this one reads the state from the text file named by the environment variable GPU_STATE,
// lines such as "kGpu_CUDA=kNoDriverFound", anew at each call.
using System;
using System.IO;
using DVDVideoSoft.VideoFileToIPOD_EXTERN;
using Microsoft.Win32;

namespace DVDVideoSoft.Utils
{
	public static class Regedit
	{
		public static void WriteValue(bool localMachine, string key, string name, object value)
		{
			using (RegistryKey k = (localMachine ? Registry.LocalMachine : Registry.CurrentUser).CreateSubKey(key))
			{
				k.SetValue(name, value);
			}
		}
	}

	public static class Programs
	{
		public enum ID
		{
			Manager
		}

		public static string GetRegKey(ID id)
		{
			return @"Software\DVDVideoSoft\" + id;
		}
	}

	public static class SystemHelper
	{
		public enum ETranscoderAvailability
		{
			kUnknown,
			kUnsupported,
			kNoGPUsFound,
			kNoDriverFound,
			kNoAmdCodecs,
			kNoKLite,
			kReady
		}

		public static ETranscoderAvailability GetTranscoderAvailability(EGpuTranscoder gpu)
		{
			string file = Environment.GetEnvironmentVariable("GPU_STATE");
			if (String.IsNullOrEmpty(file) || !File.Exists(file))
				return ETranscoderAvailability.kNoGPUsFound;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] pair = line.Split('=');
				if (pair.Length == 2 && pair[0].Trim() == gpu.ToString())
				{
					ETranscoderAvailability availability;
					return Enum.TryParse(pair[1].Trim(), out availability) && Enum.IsDefined(typeof(ETranscoderAvailability), availability)
						? availability : ETranscoderAvailability.kUnknown;
				}
			}
			return ETranscoderAvailability.kNoGPUsFound;
		}
	}
}
