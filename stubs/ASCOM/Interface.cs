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

namespace ASCOM.Interface
{
    /// <summary>The members of a rotator driver that DriverAccess passes calls on to.</summary>
    public interface IRotator : System.IDisposable
    {
        bool Connected { get; set; }
        float StepSize { get; }
        float Position { get; }
        float TargetPosition { get; }
        bool IsMoving { get; }
        void Move(float position);
        void MoveAbsolute(float position);
        void Halt();
        void SetupDialog();
    }
}
