using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
	public partial class Devices
	{
		/// <summary>
		/// Enumerates the devices, in address order
		/// </summary>
		public IEnumerator<Device> GetEnumerator()
		{
			lock ( runningLock )
			{
				return dictDevices.Values.ToList().GetEnumerator();
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Gets the device at an address, or null
		/// </summary>
		internal Device AtAddress( int address )
		{
			lock ( runningLock )
			{
				Device device;
				return dictDevices.TryGetValue( address, out device ) ? device : null;
			}
		}

		/// <summary>
		/// Gets the device whose parameters include an ID: the identified device with the highest
		/// parameter offset not above it, or null
		/// </summary>
		public Device ForParameter( int parameterIdWithOffset )
		{
			lock ( runningLock )
			{
				return dictDevices.Values
					.Where( d => d.Status == DeviceStatus.Identified && d.ParameterOffset <= parameterIdWithOffset )
					.OrderByDescending( d => d.ParameterOffset )
					.FirstOrDefault();
			}
		}

		/// <summary>
		/// Adds a device found at an address and raises DeviceAdded
		/// </summary>
		internal void Add( int address, Device device )
		{
			lock ( runningLock )
			{
				dictDevices[address] = device;
			}
			Logger?.InfoFormatted( "Device found at address {0}", address );
			DeviceAdded?.Invoke( this, new DeviceEventArgs( device ) );
		}

		/// <summary>
		/// Raises DeviceIdentified for a device that has just been identified
		/// </summary>
		internal void OnIdentified( Device device )
		{
			Logger?.InfoFormatted( "Device identified: {0} at address {1}", device, device.Address );
			DeviceIdentified?.Invoke( this, new DeviceEventArgs( device ) );
		}

		/// <summary>
		/// Removes the devices that have been silent longer than the communications loss period,
		/// and raises DeviceRemoved for each
		/// </summary>
		internal List<Device> RemoveSilent()
		{
			List<KeyValuePair<int, Device>> silent;
			lock ( runningLock )
			{
				silent = dictDevices.Where( d => d.Value.IsSilent( CommsLossSeconds ) ).ToList();
				foreach ( var entry in silent )
				{
					dictDevices.Remove( entry.Key );
				}
			}
			foreach ( var entry in silent )
			{
				Logger?.WarnFormatted( "Device lost: {0} at address {1}", entry.Value, entry.Key );
				entry.Value.OnCommsLost();
				DeviceRemoved?.Invoke( this, new DeviceEventArgs( entry.Value ) );
			}
			return silent.Select( entry => entry.Value ).ToList();
		}

		/// <summary>
		/// Removes every device and raises DeviceRemoved for each
		/// </summary>
		internal List<Device> Clear()
		{
			List<Device> all;
			lock ( runningLock )
			{
				all = dictDevices.Values.ToList();
				dictDevices.Clear();
			}
			foreach ( Device device in all )
			{
				DeviceRemoved?.Invoke( this, new DeviceEventArgs( device ) );
			}
			return all;
		}

		/// <summary>
		/// Raises GotParameter
		/// </summary>
		internal void OnGotParameter( GotParameterEventArgs e )
		{
			GotParameter?.Invoke( this, e );
		}

		/// <summary>
		/// Raises GotConfiguration
		/// </summary>
		internal void OnGotConfiguration( GotConfigurationEventArgs e )
		{
			GotConfiguration?.Invoke( this, e );
		}
	}
}
