// Stand-in for the ASCOM Platform's interface enums (see README, stubs/ASCOM).
namespace ASCOM.Interface
{
    public enum PierSide
    {
        pierUnknown = -1,
        pierEast = 0,
        pierWest = 1
    }

    public enum GuideDirections
    {
        guideNorth = 0,
        guideSouth = 1,
        guideEast = 2,
        guideWest = 3
    }
}
