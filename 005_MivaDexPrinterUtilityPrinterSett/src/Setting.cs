/*
 * Models one printer setting: a bank and bit mask, a list of options, and a selected and a default
 * option index. Constructors seed the indexes and traits. SetDefaultOptionIndex later derives the
 * default from bits loaded from the printer, and RewindDefault copies that default into the
 * selection. SetEnvironment records the connection used by IsUsedIn to decide whether the setting
 * applies. Traits gate visibility, region filtering and enablement. All members are explicit
 * ISetting or IComparable implementations, so callers reach them only through those interfaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
	class Setting : ISetting, IComparable
	{
		private CatId                          category;
		private string                         title;
		private string                         description;
		/// <summary>
		/// Compared against a bank number in IsBankMatchFor.
		/// </summary>
		private byte                           bank;
		/// <summary>
		/// Mask ANDed with loaded bits in SetDefaultOptionIndex; it is also returned as
		/// SelectedBitset.
		/// </summary>
		private ushort                         bitset;

		private int                            seriesNo;
		private IOption[]                      options;
		private int                            selectedOptionIndex;
		private int                            defaultOptionIndex;
		private ITraits                        traits;

		/// <summary>
		/// Starts empty, so IsUsedIn returns false until SetEnvironment adds an entry.
		/// </summary>
		private List<IEnv>                     supportSystems = new List<IEnv>();
		/// <summary>
		/// Invoked from SetDefaultOptionIndex only when the default index actually changes.
		/// </summary>
		private ChangeDefaultOptionIndexEventHandler
		                                       changeDefaultOptionIndexEvent;

		/// <summary>
		/// Separate from traits.Hidden; IsUsedIn checks only the traits flag.
		/// </summary>
		private bool							isHidden;

		/// <summary>
		/// Overloads differ only in which of seriesNo, defaultOptionIndex and traits they take.
		/// Omitted ones fall back to 0, index 0 and Traits.StandardTraits.
		/// </summary>
		public Setting(byte bank, ushort bitset,
			string title, string description, CatId category, IOption[] options)
		{
			this.bank           = bank;
			this.bitset         = bitset;
			this.title          = title;
			this.description    = description;
			this.category       = category;
			this.options        = options;
			this.selectedOptionIndex = this.defaultOptionIndex = 0;
			this.traits         = Traits.StandardTraits;
		}

		public Setting(byte bank, ushort bitset,
			string title, string description, CatId category,
			IOption[] options, int defaultOptionIndex)
		{
			this.bank               = bank;
			this.bitset             = bitset;
			this.title              = title;
			this.description        = description;
			this.category           = category;
			this.options            = options;
			this.defaultOptionIndex = defaultOptionIndex;
			// When this test fails, selectedOptionIndex keeps its field default of 0.
			if (options.Length >= defaultOptionIndex)
			{
				this.selectedOptionIndex = defaultOptionIndex;
			}
			this.traits             = Traits.StandardTraits;
		}

		public Setting(byte bank, ushort bitset,
			string title, string description, CatId category,
			IOption[] options, ITraits traits)
		{
			this.bank           = bank;
			this.bitset         = bitset;
			this.title          = title;
			this.description    = description;
			this.category       = category;
			this.options        = options;
			this.selectedOptionIndex = this.defaultOptionIndex = 0;
			this.traits         = traits;
		}

		public Setting(byte bank, ushort bitset,
			string title, string description, CatId category,
			IOption[] options, int defaultOptionIndex, ITraits traits)
		{
			this.bank               = bank;
			this.bitset             = bitset;
			this.title              = title;
			this.description        = description;
			this.category           = category;
			this.options            = options;
			this.defaultOptionIndex = defaultOptionIndex;
			if (options.Length >= defaultOptionIndex)
			{
				this.selectedOptionIndex = defaultOptionIndex;
			}
			this.traits             = traits;
		}

		public Setting(byte bank, ushort bitset,
			string title, int seriesNo, string description, CatId category,
			IOption[] options)
		{
			this.bank           = bank;
			this.bitset         = bitset;
			this.title          = title;
			this.description    = description;
			this.category       = category;
			this.options        = options;
			this.selectedOptionIndex = this.defaultOptionIndex = 0;
			this.traits         = Traits.StandardTraits;
			this.seriesNo       = seriesNo;
		}

		public Setting(byte bank, ushort bitset,
			string title, int seriesNo, string description, CatId category,
			IOption[] options, int defaultOptionIndex)
		{
			this.bank               = bank;
			this.bitset             = bitset;
			this.title              = title;
			this.seriesNo           = seriesNo;
			this.description        = description;
			this.category           = category;
			this.options            = options;
			this.defaultOptionIndex = defaultOptionIndex;
			if (options.Length >= defaultOptionIndex)
			{
				this.selectedOptionIndex = defaultOptionIndex;
			}
			this.traits             = Traits.StandardTraits;
		}

		public Setting(byte bank, ushort bitset,
			string title, int seriesNo, string description, CatId category,
			IOption[] options, ITraits traits)
		{
			this.bank           = bank;
			this.bitset         = bitset;
			this.title          = title;
			this.description    = description;
			this.category       = category;
			this.options        = options;
			this.selectedOptionIndex = this.defaultOptionIndex = 0;
			this.traits         = traits;
			this.seriesNo       = seriesNo;
		}

		public Setting(byte bank, ushort bitset,
			string title, int seriesNo, string description, CatId category,
			IOption[] options, int defaultOptionIndex, ITraits traits)
		{
			this.bank               = bank;
			this.bitset             = bitset;
			this.title              = title;
			this.seriesNo           = seriesNo;
			this.description        = description;
			this.category           = category;
			this.options            = options;
			this.defaultOptionIndex = defaultOptionIndex;
			if (options.Length >= defaultOptionIndex)
			{
				this.selectedOptionIndex = defaultOptionIndex;
			}
			this.traits             = traits;
		}

		#region ISetting Members

		/// <summary>
		/// Orders settings by title with string.CompareTo. It casts obj to ISetting, so any other
		/// type throws InvalidCastException.
		/// </summary>
		int IComparable.CompareTo(
			object             obj)
		{
			string title = ((ISetting)obj).Title;
			return this.title.CompareTo(title);
		}

		#region Properties

		CatId ISetting.Category
		{
			get{return(this.category);}
		}

		string ISetting.Title
		{
			get{return(this.title);}
		}

		int ISetting.SeriesNo
		{
			get{return(this.seriesNo);}
		}

		string ISetting.Description
		{
			get{return(this.description);}
		}

		int ISetting.Bank
		{
			get{return(this.bank);}
		}

		ushort ISetting.SelectedBitset
		{
			get{return(this.bitset);}
		}

		IOption ISetting.Option
		{
			// Indexes the array directly, so an index set outside the array throws here.
			get{return(this.options[this.selectedOptionIndex]);}
		}

		IOption[] ISetting.Options
		{
			get{return(this.options);}
			// Replacing the array does not adjust either index, so both may then point past the
			// end.
			set{this.options = value;}
		}

		string[] ISetting.OptionNames
		{
			get
			{
				var nameList = new List<string>();
				foreach (IOption op in this.options)
				{
					nameList.Add(op.Name);
				}

				// Marks the default option with " *" only when the index is inside the array, e.g.
				// 3 options and default 1 gives "Name *" at position 1.
				if (this.options.Length >= this.defaultOptionIndex + 1)
				{
					nameList[this.defaultOptionIndex] += " *";
				}

				return(nameList.ToArray());
			}
		}

		int ISetting.SelectedOptionIndex
		{
			get{return(this.selectedOptionIndex);}
			set{this.selectedOptionIndex = value;}
		}

		int ISetting.DefaultOptionIndex
		{
			get{return(this.defaultOptionIndex);}
		}

		bool ISetting.Sbcs
		{
			// True only while the first option is selected.
			get{return(this.selectedOptionIndex > 0 ? false : true);}
			// Only ever selects option 0 or option 1.
			set{this.selectedOptionIndex = value ? 0 : 1;}
		}

		bool ISetting.IsRegionSetting
		{
			get{return(this.traits.RegionSetting);}
		}

		bool ISetting.IsHidden
		{
			get{return(this.isHidden);}
			set{this.isHidden = value;}
		}
		#endregion

		bool ISetting.IsUsedIn(
			IPrinterConnection applicationSettings,
			FitCondition       condition)
		{
			// Settings whose traits say hidden are excluded for every condition except PlusHidden.
			if ((condition != FitCondition.PlusHidden) && this.traits.Hidden)
			{
				return(false);
			}

			switch (condition)
			{
				case FitCondition.Env:
				// Under Env, a setting marked Japanese-only is also dropped unless the current
				// culture's English name contains "Japanese".
				if (!CultureInfo.CurrentCulture.EnglishName.Contains("Japanese"))
				{ 
					if (this.traits.JapaneseOnlySupport)
					{
						return(false);
					}
				}
				foreach (IEnv env in this.supportSystems)
				{
					if (env.IsMatchFor(applicationSettings))
					{
						return(true);
					}
				}
				return(false);

				default:
					// Every other condition applies only the environment match.
					foreach (IEnv env in this.supportSystems)
					{
						if (env.IsMatchFor(applicationSettings))
						{
							return(true);
						}
					}
					return(false);
			}
		}

		void ISetting.RewindDefault()
		{
			// Falls back to option 0 when the stored default no longer fits the options array.
			this.selectedOptionIndex 
				= (this.defaultOptionIndex
				<= (this.options.Length - 1)) ? this.defaultOptionIndex : 0;
		}

		void ISetting.HiddenToShow()
		{
			// Clears the traits flag tested in IsUsedIn; the isHidden field is not touched.
			this.traits.Hidden = false;
		}

		void ISetting.SetDefaultOptionIndex(
			ushort             loadedBitset)
		{
			var oldDefaultOptionIndex
				= this.defaultOptionIndex;

			// Keeps only this setting's bits. For example, bitset 0x0030 and loadedBitset 0x0012
			// give order 0x0010.
			ushort order = (ushort)(
				this.bitset & loadedBitset);

			// If no option matches the masked value, the default becomes 0.
			int newIndex = 0;
			for (int count = 0; count < this.options.Length; count++)
			{
				// The first matching option wins, so later options with the same id are never
				// chosen.
				if (this.options[count].IsIdMatchFor(order))
				{
					newIndex = count;
					break;
				}
			}

			this.defaultOptionIndex = newIndex;

			// Compares against the index saved before the search, so repeating the same load
			// raises no event.
			if ((oldDefaultOptionIndex != this.defaultOptionIndex) &&
				(this.changeDefaultOptionIndexEvent != null))
			{
				this.changeDefaultOptionIndexEvent();
			}
		}

		bool ISetting.IsBankMatchFor(
			byte               testBank)
		{
			return(this.bank == testBank);
		}

		void ISetting.SetEnvironment(
			IPrinterConnection printerConnection)
		{
			// Replaces any earlier list, so the setting matches only the latest connection.
			this.supportSystems = new List<IEnv>();

				this.supportSystems.Add(
					new Env(printerConnection));
		}

		bool ISetting.Enable(
			CombinationInfo    combinationInfo)
		{
			// Settings with neither region nor black-mark dependency are always enabled. Otherwise
			// the decision is left to the traits.
			if (!(this.traits.RegionDependency) &&
				(!this.traits.BlackMarkEnableDependency))
			{
				return(true);
			}

			return(this.traits.Enable(combinationInfo));
		}

		void ISetting.SubscribeChangeDefaultOptionIndex(
			ChangeDefaultOptionIndexEventHandler
				handler)
		{
			// Handlers accumulate, so subscribing twice calls the handler twice per change.
			this.changeDefaultOptionIndexEvent += handler;
		}
		#endregion
	}
}
