using System;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    public class ExtendedCommandResponseEventArgs<T>: EventArgs
    {
        readonly T Result;
		/// <summary>
		/// Gets the response of this event.
		/// </summary>
		public T Response
		{
			get { return Result; }
		}
	}
}
