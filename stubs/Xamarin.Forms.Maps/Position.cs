// Stand-in for the Xamarin.Forms.Maps package (not served here): only the Position that
// ViewModel/UnidadeViewModel.cs builds.
namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }
}
