/*
 * Controls one Windows service, named at construction; every member opens a new ServiceController
 * for it. Start and stop go straight to the controller, and Status maps its state to
 * ServiceStatus. StartUpType and Location read the service configuration with QueryServiceConfigW
 * in two calls: one to learn the buffer size and one to fill the buffer. The StartUpType setter
 * changes only the start type, through ChangeServiceConfigW.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;

namespace MivaDex.Helpers.Service
{
	internal class ServiceToolBox : IServiceToolBox
	{
		#region "Constructor"

		public ServiceToolBox(string serviceName)
		{
			this.serviceName = serviceName;

			ServiceController sc = new ServiceController(serviceName);

			return;
		}

		#endregion "Constructor"

		#region "Methods"

		void IServiceToolBox.StartService()
		{
			ServiceController sc = new ServiceController(serviceName);

			// Start only sends the request and returns without waiting for the service to run.
			sc.Start();
		}
		
		void IServiceToolBox.StopService()
		{
			ServiceController sc = new ServiceController(serviceName);

			sc.Stop();
		}

		#endregion "Methods"

		#region "Properties"

		StartupType IServiceToolBox.StartUpType
		{
			get 
			{
				INativeMethods native = new NativeMethodInterpreter();
				IMarshalMethods marshal = new MarshalMethods();
			
				ServiceController sc = new ServiceController(serviceName);

				uint bufferNeeded;

				IntPtr handle = sc.ServiceHandle.DangerousGetHandle();
						
				// Called with no buffer, this fails by design and reports the bytes needed in
				// bufferNeeded; its result is ignored.
				native.QueryServiceConfigW(handle, IntPtr.Zero, 0, out bufferNeeded);
				IntPtr pConfig = marshal.AllocHGlobal((int) bufferNeeded);

				if (!native.QueryServiceConfigW(handle, pConfig, bufferNeeded, out bufferNeeded))
				{
					marshal.FreeHGlobal(pConfig);
					int errorNum = marshal.GetLastWin32Error();
					throw new Win32Exception(errorNum);
				}

				QUERY_SERVICE_CONFIGW config = (QUERY_SERVICE_CONFIGW)marshal.PtrToStructure(pConfig, typeof(QUERY_SERVICE_CONFIGW));
				marshal.FreeHGlobal(pConfig);

				// Start types 2, 3 and 4 mean automatic, on demand and disabled; boot and system
				// starts, and any other value, read as AUTOMATIC.
				if (config.dwStartType == 0x2)
					return StartupType.AUTOMATIC;
				else if (config.dwStartType == 0x3)
					return StartupType.MANUAL;
				else if (config.dwStartType == 0x4)
					return StartupType.DISABLED;
				else
					return StartupType.AUTOMATIC;
			}
			set
			{
				INativeMethods native = new NativeMethodInterpreter();
				IMarshalMethods marshal = new MarshalMethods();
			
				ServiceController sc = new ServiceController(serviceName);
				IntPtr handle = sc.ServiceHandle.DangerousGetHandle();
				// Stays 2, automatic, for any StartupType value the switch does not list.
				uint svc_startType = 2;
				switch(value)
				{
					case StartupType.AUTOMATIC:
						svc_startType = 0x2;
						break;
					case StartupType.DISABLED:
						svc_startType = 0x4;
						break;
					case StartupType.MANUAL:
						svc_startType = 0x3;
						break;
				}

				// SERVICE_NO_CHANGE keeps the service type and error control as they are. The null
				// and zero arguments leave the path, group, tag, dependencies, account, password
				// and display name unchanged.
				if (native.ChangeServiceConfigW(
					handle,
					NativeValues.SERVICE_NO_CHANGE,
					svc_startType,
					NativeValues.SERVICE_NO_CHANGE,
					null,
					null,
					IntPtr.Zero,
					null,
					null,
					null,
					null) == false)
				{
					int errorNum = marshal.GetLastWin32Error();
					throw new Win32Exception(errorNum);
				}
			}
		}

		ServiceStatus IServiceToolBox.Status
		{
			get
			{
				ServiceController sc = new ServiceController(serviceName);

				// A new controller reads the current state; any state not listed falls back to
				// Stopped.
				switch (sc.Status)
				{
					case ServiceControllerStatus.ContinuePending:
						return ServiceStatus.ContinuePending;
					case ServiceControllerStatus.Paused:
						return ServiceStatus.Paused;
					case ServiceControllerStatus.PausePending:
						return ServiceStatus.PausePending;
					case ServiceControllerStatus.Running:
						return ServiceStatus.Running;
					case ServiceControllerStatus.StartPending:
						return ServiceStatus.StartPending;
					case ServiceControllerStatus.Stopped:
						return ServiceStatus.Stopped;
					case ServiceControllerStatus.StopPending:
						return ServiceStatus.StopPending;
				}

				return ServiceStatus.Stopped;
			}
		}

		string IServiceToolBox.Location
		{
			get 
			{
				INativeMethods native = new NativeMethodInterpreter();
				IMarshalMethods marshal = new MarshalMethods();
			
				ServiceController sc = new ServiceController(serviceName);

				uint bufferNeeded;

				IntPtr handle = sc.ServiceHandle.DangerousGetHandle();
						
				native.QueryServiceConfigW(handle, IntPtr.Zero, 0, out bufferNeeded);
				IntPtr pConfig = marshal.AllocHGlobal((int) bufferNeeded);

				if (!native.QueryServiceConfigW(handle, pConfig, bufferNeeded, out bufferNeeded))
				{
					marshal.FreeHGlobal(pConfig);
					int errorNum = marshal.GetLastWin32Error();
					throw new Win32Exception(errorNum);
				}

				// PtrToStructure copies the string fields into managed strings, so freeing the
				// buffer next still leaves config usable.
				QUERY_SERVICE_CONFIGW config = (QUERY_SERVICE_CONFIGW)marshal.PtrToStructure(pConfig, typeof(QUERY_SERVICE_CONFIGW));
				marshal.FreeHGlobal(pConfig);

				return config.lpBinaryPathName;
			}
		}

		#endregion "Properties"

		#region "Data Member"

		private string serviceName;

		#endregion "Data Member"
	}
}
