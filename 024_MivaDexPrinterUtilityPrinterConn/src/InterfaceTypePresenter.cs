/*
 * Presenter for the interface-type view. It lists the connection's supported interface types with
 * their pictures and keeps the connection's InterfaceType in step with the user's choice. For each
 * choice it builds the matching port-specific subview and presenter. All setup happens in the
 * constructor, and afterwards the object is reached only through the view's selection event.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Collections.Generic;
using System.Drawing;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
	internal class InterfaceTypePresenter
	{
		private IInterfaceTypeView view;
		private PrinterUtilityFn.IPrinterConnection printerConnection;

		public InterfaceTypePresenter(	IInterfaceTypeView _view, PrinterUtilityFn.IPrinterConnection _printerConnection )
		{
			this.view = _view;
			this.printerConnection = _printerConnection;
			this.view.SubscribeInterfaceTypeSelectedEvent( new InterfaceTypeSelectedEventHandler( this.WhenInterfaceTypeSelected ) );
			InterfaceType[] typeArray = this.printerConnection.SupportedInterfaceTypes;
			List<string> stringList = new List<string>();
			List<Bitmap> bitmapList = new List<Bitmap>();

			for( int index = 0; index < typeArray.Length; ++index )
			{
				// Ethernet is left out for SM_L200 and SM_L300, and every other model/type pair is
				// listed. Example: for SM_L200 with [USB, Ethernet], only USB is shown.
				if( ( this.printerConnection.PrinterModel != PrinterModel.SM_L200 ||
					typeArray[index] != InterfaceType.Ethernet ) &&
					( this.printerConnection.PrinterModel != PrinterModel.SM_L300 ||
					typeArray[index] != InterfaceType.Ethernet ) )
				{
					// Names and pictures are added together, so entry i of each array describes
					// the same type.
					stringList.Add( InterfaceTypeEnumMapper.MapDisplayValue( typeArray[index] ) );
					bitmapList.Add( ResourcesMapper.GetInterfaceTypePicture( typeArray[index] ) );
				}
			}

			this.view.DisplaySelectableInterfaceTypes( stringList.ToArray(), bitmapList.ToArray() );

			// An Undefined type defaults to typeArray[0], the first supported type before
			// filtering. This requires SupportedInterfaceTypes to have at least one entry.
			if( this.printerConnection.InterfaceType == InterfaceType.Undefined )
			{
				this.printerConnection.InterfaceType = typeArray[0];
			}

			this.DisplaySelectedInterfaceType( this.printerConnection.InterfaceType );
		}

		private void WhenInterfaceTypeSelected( string name )
		{
			// For SM_T300iWW, any selected name containing "USB" in any case is replaced by the
			// USB_CDC name, so it maps to the CDC interface type instead of plain USB.
			if( this.printerConnection.PrinterModel == PrinterModel.SM_T300iWW &&
				name.ToUpper().Contains( "USB" ) )
			{
				name = InterfaceTypeEnumMapper.USB_CDC;
			}

			// The display name is mapped back to an enum value and written to the shared
			// connection, which other views and the pane then read.
			InterfaceType interfaceType = InterfaceTypeEnumMapper.MapValue( name );
			this.printerConnection.InterfaceType = interfaceType;
			this.DisplaySelectedInterfaceType( interfaceType );
		}

		/// <summary>
		/// Each call creates a new subview and presenter for the given type and hands the subview's
		/// control to the main view.
		/// </summary>
		private void DisplaySelectedInterfaceType( InterfaceType interfaceType )
		{
			// Types outside the chain below, such as Undefined, leave control null, and that null
			// is passed to the view as is.
			System.Windows.Forms.Control control = null;

			if( interfaceType == InterfaceType.Serial )
			{
				ISerialPortView subview = InternalFactory.I.New_SerialPortView();
				InternalFactory.I.New_SerialPortPresenter( subview, this.printerConnection );
				control = subview.View;
			}
			else if( interfaceType == InterfaceType.Parallel )
			{
				IParallelPortView subview = InternalFactory.I.New_ParallelPortView();
				InternalFactory.I.New_ParallelPortPresenter( subview, this.printerConnection );
				control = subview.View;
			}
			else if( interfaceType == InterfaceType.USB )
			{
				IUSBPortView subview = InternalFactory.I.New_USBPortView();
				InternalFactory.I.New_USBPortPresenter( subview, this.printerConnection );
				control = subview.View;
			}
			else if( interfaceType == InterfaceType.Ethernet )
			{
				// The network view is the only port view that is given the connection when it is
				// constructed.
				INetworkPortView subview = InternalFactory.I.New_NetworkPortView( this.printerConnection );
				InternalFactory.I.New_NetworkPortPresenter( subview, this.printerConnection );
				control = subview.View;
			}
			else if( interfaceType == InterfaceType.Bluetooth )
			{
				IBluetoothPortView subview = InternalFactory.I.New_BluetoothPortView();
				InternalFactory.I.New_BluetoothPortPresenter( subview, this.printerConnection );
				control = subview.View;
			}
			else if( interfaceType == InterfaceType.UsbCdc )
			{
				IUSBCDCPortView subview = InternalFactory.I.New_USBCDCPortView();
				InternalFactory.I.New_USBCDCPortPresenter( subview, this.printerConnection );
				control = subview.View;
			}

			this.view.DisplaySelectedInterfaceType( InterfaceTypeEnumMapper.MapDisplayValue( interfaceType ), control );
		}
	}
}
