using System.Collections.Generic;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// Distances and positions in mm from the zero taken at homing (weight resting on the plate
    /// locked in its locks), speeds in turns/s and times in seconds. A named group sets them all
    /// at once; the values here are those of the group "Default".
    /// </summary>
    public class FwdConstants
    {
        public double DistanceToTheTop = 380;
        public double DistanceFromTriggerToPlate = 10;
        public double DistanceToLowerWeightsToLocks = 20;
        public double DistanceToLowerPlateToLocks = 10;
        public double DistanceToLiftWeightWhenWHOn = 10;
        public double DistanceAtWhatThePlateIsBelowLowerLocks = 40;

        public double PositionAtWhatTheTriggerShouldNotBeOn = 15;
        public double PositionWLWhenPlateDownTOOLOW = 250;
        public double PositionWLWhenPlateDownTOOLOW_SHRP = 80;
        public double PositionToSinkPlateToLockPassiveLocks = 19;
        public double PositionToLiftPlateToLockPassiveLocks = 8;
        public double PositionToLiftPlateToLockPassiveLocksServiceBuffers = 10;
        public double PositionToLiftPlateToLockPassiveLocksWhenNoFeedback = 6;
        public double PositionToLiftPlateToUnlockPassiveLocks = 2;
        public double PositionToLiftPlateToUnlockAutomatedLocks = 5;
        public double PositionToLiftPlateFastUntil = 20;

        public double LowerPlateSpeed = 1.5;
        public double LowerPlateSpeed_SHRP = 0.5;
        public double RaisePlateSpeed = 1.5;
        public double RaisePlateSpeed_SHRP = 0.5;

        public double StandbyTimeout = 300;
        public double TimeTooHotActiveBeforeCooling = 60;

        static readonly Dictionary<string, FwdConstants> groups = new Dictionary<string, FwdConstants>();

        static FwdConstants()
        {
            groups.Add("Default", new FwdConstants());
        }

        public IEnumerable<string> ConfigNames
        {
            get { return groups.Keys; }
        }

        public void SetGroup(string name)
        {
            FwdConstants group;
            if (!groups.TryGetValue(name, out group))
            {
                Logger.I.WriteError("No constants group {0}", name);
                return;
            }
            foreach (var field in typeof(FwdConstants).GetFields())
                field.SetValue(this, field.GetValue(group));
            Logger.I.Write("Constants group {0}", name);
        }
    }
}
