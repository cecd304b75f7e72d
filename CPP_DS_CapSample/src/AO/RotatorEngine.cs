/*
 * Converts between rotator angles in degrees and the AO unit's motor steps, starts moves and
 * halts, and serves the rotator driver's requests over a pipe. Start creates the pipe server,
 * whose requests arrive in Answer, and a watcher thread that compares the moving flag with the
 * unit's motion to report when a move ends. The Rev, MaxAngle, Zero and MotorSpeed setters ignore
 * writes until their Set flag is on, and Answer turns the flag on before writing. target holds the
 * last requested angle and is reset to the current position when zero or reverse changes, a home
 * step is applied, or the motor halts.
 */
using System;
using System.Threading;
using CALDAFEN.Rotator;
using CALDAFEN.Utils;
using CPP_DS_CapSample;
using Devices;

namespace AO
{
    /// <summary>
    /// Drives the AO unit's rotator motor, and answers the rotator's ASCOM driver on the rotator
    /// pipe. Angles are degrees from the zero step, turned the other way when reversed, and
    /// limited to the maximum angle either way. The saved values pushed after Start take effect
    /// as they are set, when their Set flag is on, and are reported through the events; so do
    /// the settings that the driver's setup dialog sends.
    /// </summary>
    public class RotatorEngine : IDisposable
    {
        public delegate void RotatorPositionChangedDelegate(int step);
        public delegate void RotatorMaxAngleChangedDelegate(float angle);
        public delegate void RotatorReverseChangedDelegate(bool isReversed);
        public delegate void RotatorZeroChangedDelegate(int step);
        public delegate void RotatorSpeedChangedDelegate(int speed);

        public event RotatorPositionChangedDelegate RotatorHalt;
        public event RotatorPositionChangedDelegate RotatorMoved;
        public event RotatorMaxAngleChangedDelegate RotatorMaxAngle;
        public event RotatorReverseChangedDelegate RotatorReverse;
        public event RotatorZeroChangedDelegate RotatorZero;
        public event RotatorSpeedChangedDelegate RotatorSpeedChange;

        /// <summary>
        /// Each Set flag gates its property's setter: while the flag is off, a write is ignored and
        /// raises no event. UseLastHomeStep decides whether a LastHomeStep write reaches the motor.
        /// </summary>
        public bool UseLastHomeStep, SetMaxAngle, SetReverse, SetZero, SetMotorSpeed;

        /// <summary>Motor steps per second for each unit of MotorSpeed.</summary>
        private const int StepsPerSecondPerSpeed = 40;
        private readonly int aoControl;
        private int lastHomeStep, motorSpeed = 5, zeroStep;
        private bool reverse, moving;
        /// <summary>
        /// target is the angle of the last requested move; relative Move requests add to it, and
        /// TargetPosition reports it.
        /// </summary>
        private float maxAngle = 180, target;
        private AORotatorServer server;
        /// <summary>
        /// The field is volatile so the watcher thread sees the write made by Stop.
        /// </summary>
        private volatile bool running;

        public RotatorEngine(int aoControl)
        {
            this.aoControl = aoControl;
        }

        public int LastHomeStep
        {
            get { return lastHomeStep; }
            set
            {
                // The value is always stored. It is passed to the unit's RotatorSetPosition only
                // when UseLastHomeStep is on and the port is open, and only then are target and
                // RotatorMoved updated.
                lastHomeStep = value;
                if (UseLastHomeStep && Sample_Utils.IsPortOpen(aoControl))
                {
                    AOUnit.RotatorSetPosition(value);
                    target = Position;
                    RotatorMoved?.Invoke(value);
                }
            }
        }

        public bool Rev
        {
            get { return reverse; }
            set
            {
                if (!SetReverse)
                    return;
                reverse = value;
                // Flipping the sign changes the angle that the same step reads as, so target is
                // reset to the new Position to stay consistent.
                target = Position;
                RotatorReverse?.Invoke(value);
            }
        }

        public float MaxAngle
        {
            get { return maxAngle; }
            set
            {
                if (!SetMaxAngle)
                    return;
                maxAngle = value;
                RotatorMaxAngle?.Invoke(value);
            }
        }

        /// <summary>The zero position, in motor steps.</summary>
        public float Zero
        {
            get { return zeroStep; }
            set
            {
                if (!SetZero)
                    return;
                // The float is truncated to a whole step, so 12.7 becomes 12.
                zeroStep = (int)value;
                target = Position;
                RotatorZero?.Invoke(zeroStep);
            }
        }

        public int MotorSpeed
        {
            get { return motorSpeed; }
            set
            {
                if (!SetMotorSpeed)
                    return;
                // Speeds below 1 become 1, so a move never gets a zero or negative step rate;
                // speed 1 gives 40 steps per second.
                motorSpeed = Math.Max(1, value);
                RotatorSpeedChange?.Invoke(motorSpeed);
            }
        }

        /// <summary>
        /// Starts the rotator pipe server and watches the motor, so that a finished move raises
        /// RotatorMoved.
        /// </summary>
        public void Start()
        {
            server = new AORotatorServer();
            server.MessageReceived += new AORotatorServer.MessageReceivedDelegate(Answer);
            server.Start();
            running = true;
            Thread watcher = new Thread(Watch);
            watcher.IsBackground = true;
            watcher.Start();
        }

        public void Stop()
        {
            // The watcher sees running go false within one 50 ms sleep and ends. Clearing server
            // makes a late Answer skip its reply.
            running = false;
            if (server != null)
                server.Stop();
            server = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Watch()
        {
            while (running)
            {
                // Only MoveAbsolute sets moving, so RotatorMoved fires once for each such move, on
                // the first poll after the unit stops.
                if (moving && !AOUnit.RotatorIsMoving)
                {
                    moving = false;
                    RotatorMoved?.Invoke(AOUnit.RotatorPosition);
                }
                Thread.Sleep(50);
            }
        }

        public float StepSize
        {
            get { return (float)(1 / AOUnit.RotatorStepsPerDegree); }
        }

        private int Sign
        {
            get { return reverse ? -1 : 1; }
        }

        /// <summary>The angle in degrees.</summary>
        public float Position
        {
            // Steps from zero, signed by Sign and divided by steps per degree. For example,
            // position 1100 with zero 1000 at 10 steps per degree gives 10 degrees, or -10 when
            // reversed.
            get { return (float)((AOUnit.RotatorPosition - zeroStep) * Sign / AOUnit.RotatorStepsPerDegree); }
        }

        public bool IsMoving
        {
            get { return AOUnit.RotatorIsMoving; }
        }

        /// <summary>Starts a move to an angle; it throws when the unit is not connected or the angle is past the maximum.</summary>
        public void MoveAbsolute(float angle)
        {
            if (!Sample_Utils.IsPortOpen(aoControl))
                throw new Exception("The AO unit is not connected");
            // The limit applies in both directions: with a maximum of 180, both -180 and 180 pass,
            // and 180.5 throws.
            if (Math.Abs(angle) > maxAngle)
                throw new Exception("The angle " + angle + " is past the rotator's maximum of " + maxAngle);
            moving = true;
            target = angle;
            // The target step is zero plus the signed, rounded step count: with zero 1000 and 10
            // steps per degree, 30 degrees gives step 1300, or 700 when reversed. The rate is
            // MotorSpeed times 40 steps per second.
            AOUnit.RotatorMoveTo(zeroStep + Sign * (int)Math.Round(angle * AOUnit.RotatorStepsPerDegree), motorSpeed * StepsPerSecondPerSpeed);
        }

        /// <summary>Answers a driver request, named after the rotator member it stands for.</summary>
        private void Answer(PipeSecureServer.Client client, AORotatorMessage request)
        {
            // The answer carries the request's type. Any exception, including an unknown type or
            // an angle past the limit, goes back to the driver as RaiseException with its message
            // instead of leaving Answer.
            AORotatorMessage answer = new AORotatorMessage(request.MessageType);
            try
            {
                switch (request.MessageType)
                {
                    case "Connected":
                        if (!Sample_Utils.IsPortOpen(aoControl))
                            throw new Exception("The AO unit is not connected");
                        answer.ParamOutBool = request.ParamInBool;
                        break;
                    case "StepSize":
                        answer.ParamOutFloat = StepSize;
                        break;
                    case "Position":
                        answer.ParamOutFloat = Position;
                        break;
                    case "TargetPosition":
                        answer.ParamOutFloat = target;
                        break;
                    case "IsMoving":
                        answer.ParamOutBool = IsMoving;
                        break;
                    case "Move":
                        // Move is relative to the last target, not the current position: with
                        // target 20, a Move of 5 goes to 25 even while the motor is still turning.
                        MoveAbsolute(target + request.ParamInFloat);
                        break;
                    case "MoveAbsolute":
                        MoveAbsolute(request.ParamInFloat);
                        break;
                    case "Halt":
                        Halt();
                        break;
                    // The driver's setup dialog reads the settings, and sends back those changed;
                    // they apply at once and are reported through the events.
                    case "MaxAngle":
                        answer.ParamOutFloat = maxAngle;
                        break;
                    case "Reverse":
                        answer.ParamOutBool = reverse;
                        break;
                    case "Zero":
                        answer.ParamOutFloat = zeroStep;
                        break;
                    case "MotorSpeed":
                        answer.ParamOutFloat = motorSpeed;
                        break;
                    case "SetMaxAngle":
                        SetMaxAngle = true;
                        MaxAngle = request.ParamInFloat;
                        break;
                    case "SetReverse":
                        SetReverse = true;
                        Rev = request.ParamInBool;
                        break;
                    case "SetZero":
                        SetZero = true;
                        Zero = request.ParamInFloat;
                        break;
                    case "SetMotorSpeed":
                        SetMotorSpeed = true;
                        MotorSpeed = (int)request.ParamInFloat;
                        break;
                    default:
                        throw new Exception("Unknown rotator request " + request.MessageType);
                }
            }
            catch (Exception e)
            {
                answer.RaiseException = true;
                answer.ExceptionText = e.Message;
            }
            // A local copy, so that a Stop between the check and the send cannot null the
            // reference.
            AORotatorServer answering = server;
            if (answering != null)
                answering.SendResponse(client, answer);
        }

        public void Halt()
        {
            AOUnit.RotatorHalt();
            moving = false;
            // target becomes the position where the motor stopped, so a relative Move that follows
            // starts from there.
            target = Position;
            RotatorHalt?.Invoke(AOUnit.RotatorPosition);
        }
    }
}
