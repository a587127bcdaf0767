using System;
using System.Collections.Generic;

namespace MivaDex.ZaldaNo
{
	/// <summary>
	/// Sound setting.
	/// </summary>
	public class SoundSetting
	{
		/// <summary>
		/// A value that means the volume is off.
		/// </summary>
		public static readonly int VolumeOff = -2;

		/// <summary>
		/// A value that means there is minimum setting of volume.
		/// </summary>
		public static readonly int VolumeMin = -3;

		/// <summary>
		/// A value that means there is maximum setting of volume.
		/// </summary>
		public static readonly int VolumeMax = -4;

		/// <summary>
		/// Names of the properties set so far, in the order they were first set, each stored once.
		/// </summary>
		private List<string> array = new List<string>();
		private MelodySpeakerSoundStorageArea soundStorageArea;
		private int soundNumber;
		private int volume;
		/// <summary>
		/// Count defaults to 1, so a setting whose Count is never set still passes the range checks
		/// for 1 to 65535.
		/// </summary>
		private int count = 1;
		private int delay;
		private int interval;

		/// <summary>
		/// Gets or sets the sound storage area.
		/// </summary>
		/// <value>The sound storage area.</value>
		public MelodySpeakerSoundStorageArea SoundStorageArea{
			get{ 
				return this.soundStorageArea;
			}
			set{
				this.soundStorageArea = value;
				// Each setter records its property name even when the value equals the current
				// one, so setting the default still counts as set.
				this.AllocatesArray ("SoundStorageArea");
			}
		}

		/// <summary>
		/// Gets or sets the sound number.
		/// </summary>
		/// <value>The sound number.</value>
		public int SoundNumber{
			get{ 
				return this.soundNumber;
			}
			set{
				this.soundNumber = value;
				this.AllocatesArray ("SoundNumber");
			}
		}

		/// <summary>
		/// Gets or sets the sound volume.
		/// </summary>
		/// <value>The volume.</value>
		public int Volume{
			get{ 
				return this.volume;
			}
			set{
				this.volume = value;
				this.AllocatesArray ("Volume");
			}
		}

		/// <summary>
		/// Gets or sets the number of repeat count sound.
		/// </summary>
		/// <value>The count.</value>
		public int Count{
			get{ 
				return this.count;
			}
			set{
				this.count = value;
				this.AllocatesArray ("Count");
			}
		}

		/// <summary>
		/// Gets or sets sound delay time millisecond.
		/// </summary>
		/// <value>The delay.</value>
		public int Delay{
			get{ 
				return this.delay;
			}
			set{
				this.delay = value;
				this.AllocatesArray ("Delay");
			}
		}

		/// <summary>
		/// Gets or sets sound time of interval millisecond.
		/// </summary>
		/// <value>The interval.</value>
		public int Interval{
			get{ 
				return this.interval;
			}
			set{
				this.interval = value;
				this.AllocatesArray ("Interval");
			}
		}

		/// <summary>
		/// Adds the key only once; setting a property again does not change the order or add a
		/// copy.
		/// </summary>
		private void AllocatesArray(string key) {
			if (this.array.Contains (key)) {
				return;
			}
			this.array.Add (key);
		}

		/// <summary>
		/// Determines if the given key has been set.
		/// </summary>
		/// <returns><c>true</c> if set; otherwise, <c>false</c>.</returns>
		/// <param name="soundIdentifier">Key.</param>
		internal bool IsChanged(string soundIdentifier){
			return this.array.Contains (soundIdentifier);
		}

		/// <summary>
		/// Gets the keys that have been set.
		/// </summary>
		/// <returns>The keys.</returns>
		internal string[] GetChangedKeys(){
			return this.array.ToArray ();
		}

		/// <summary>
		/// Gets the keys that have been set, except the given one.
		/// </summary>
		/// <returns>The remaining keys.</returns>
		/// <param name="args">Key to exclude.</param>
		internal string[] ExcludeKey(string args){
			return this.ExcludeKeys (new string[]{args});
		}

		/// <summary>
		/// Gets the keys that have been set, except the given ones.
		/// </summary>
		/// <returns>The remaining keys.</returns>
		/// <param name="args">Keys to exclude.</param>
		internal string[] ExcludeKeys(string[] args){
			List<string> unplayed = new List<string>(args);
			List<string> result = new List<string> ();

			foreach (string constituted in this.array) {
				if (unplayed.Contains (constituted)) {
					continue;
				}
				result.Add (constituted);
			}

			return result.ToArray ();
		}
	}
}
