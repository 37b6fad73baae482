/*
 * A mutable width-and-height pair marked Serializable, returned by IVideo.Resolution.
 */
using System ;

namespace eSettings.Model.ComputerInterface.Component {

	[Serializable()]
	public class VideoResolution {
		private int xRes;
		private int yRes;
		
		public int VerticalResolution {
			get { return yRes ;  }
			set { yRes = value ; }
		}
		
		public int HorizontalResolution {
			get { return xRes ;  }
			set { xRes = value ; }
		}
		
		/// <summary>
		/// x becomes HorizontalResolution and y becomes VerticalResolution, so (1024, 768) gives
		/// width 1024 and height 768.
		/// </summary>
		public VideoResolution( int x , int y )
		{
			xRes = x ;
			yRes = y ;
		}
	}

}
