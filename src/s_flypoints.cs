/*
 * One waypoint: its index, action, position, altitude and speed.
 */
using GMap.NET;

namespace RALLERO
{
    //航点
    public struct s_flypoints
    {
        public int index;
        public e_act act;
        public PointLatLng latlng;
        public float alt;
        public float speed;
    }
}
