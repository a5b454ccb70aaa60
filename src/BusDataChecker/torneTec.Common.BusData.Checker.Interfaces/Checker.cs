using System.Collections.Generic;
using System.Linq;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker.Interfaces
{
    /// <summary>
    /// Members have no explicit values, so each takes its declaration position starting at 0:
    /// ChannelToMultClusters is 0 and ChannelToAnyCluster is 1. Inserting, removing or reordering a
    /// member shifts the value of every later member. That breaks anything that stores or compares
    /// checks as integers. Empty is kept last, so its value equals the number of real checks, and
    /// new checks belong before it. Checks in the second region can only complete successfully for
    /// a full version. Moving a member between regions changes that, as well as its number.
    /// </summary>
    public enum ECheck
    {
        #region Checks with full support for all products.
        /// <summary>
        /// This check forbids to use one CAN channel in more than one CAN cluster.
        /// </summary>
        ChannelToMultClusters,
        /// <summary>
        /// This check forbids to use CAN controllers or FlexRay controllers without any cluster.
        /// </summary>
        ChannelToAnyCluster,

        /// <summary>
        /// Check ensures that no FlexRay signal is transmitted in a static frame with a higher cycle length than the base cycle.
        /// </summary>
        CycleLengthConsistency,

        /// <summary>
        /// This check ensures that all CAN or FlexRay signals are positioned at max. 64 bits (8 bytes).
        /// </summary>
        SignalLengthInPDU,

        /// <summary>
        /// This check ensures that PDU length does not exceed frame length (except if removable rule ampCheckPduExceedFrameBoundary is given explicitly).
        /// </summary>
        PDULengthInFrame,

        /// <summary>
        /// This check corrects the FlexRay Multiplexer: Further, check ensures that a containerIPDU has not 64 payload bytes (CAN) or 128 payload bytes (FlexRay),
        /// as little endian encoding might be used. In such case the LengthOfHeaderType as well as the LengthOfTheLayoutType is set to 4. Further, check ensures
		/// that under no circumstance the data ID of a dynamic part of a container PDU (FlexRay only) is not zero. If the data ID of a dynamic part is 0 then the
		/// container switch code cannot distinguish the data ID from the switch code of static parts.
        /// </summary>
        ElementLengthsInMultiplexer,

        /// <summary>
        /// This check ensures that a static frame is positioned in a slot with a fixed frame length (no explicit FrameSize tag); respectively any frame
        /// except CAN frames are positioned in a slot with a dynamic frame length (explicit FrameSize tag).
        /// </summary>
        StaticFrameLength,

        /// <summary>
        /// This check forces a name for unnamed FlexRay channels.
        /// </summary>
        FlexRayChannelNames,
        /// <summary>
        /// This check unifies the FlexRay cluster speed (e.g. 10 Mbit/s) with the FlexRay channel speed (e.g. 10 Kbit/s).
        /// </summary>
        FlexRaySpeedConsistency,
        /// <summary>
        /// This check detects references between elements in the model that do not point to the same topology element (like a cluster or a channel).
        /// </summary>
        ReferencesTargetRightType,
        /// <summary>
        /// This check detects whether an AUTOSAR data model is not consistent to the used signal definitions in a signal model.
        /// </summary>
        ASTCollisions,
        /// <summary>
        /// This check determines PortFrameTriggerings that are under ChannelFrameTriggering has no ChannelPort.
        /// </summary>
        PortFrameTriggeringsAreDefinedInChannel,
        /// <summary>
        /// This check detects whether connectors are used that inside reference invalid interaction PDUs (PDUs that are in none of the PDU mappings of any connector).
        /// </summary>
        ConnectorReferencesIPDU,
        /// <summary>
        /// This check detects whether connectors are used that inside reference invalid signals (signals that are in none of the signal mappings of any connector).
        /// </summary>
        ConnectorReferencesSignal,
        /// <summary>
        /// This check detects Overlapping in UpdateBit parts of signal in Group Signal.
        /// </summary>
        SignalUpdateBitPositionOverlapping,
        /// <summary>
        /// This check detects Overlapping in UpdateBit parts of IPDUs in multiplexer.
        /// </summary>
        PDUUpdateBitPositionOverlapping,
        /// <summary>
        /// This check detects whether PDUs in a frame overlap each other.
        /// </summary>
        PDUOverlapInFrame,
        /// <summary>
        /// This check detects and fixes UpdateBit position.
        /// </summary>
        PDUUpdateBitPosition,
        /// <summary>
        /// This check detects and fixes UpdateBit position for signals and GroupSignal.
        /// </summary>
        SignalUpdateBitPosition,
        /// <summary>
        /// This check detects whether static PDUs becomes larger than dynamic PDU in GVC. The PDU size is set to higher size amoung
        /// static and dynamic PDU.
        /// </summary>
        MaxDynPayload,
        /// <summary>
        /// This check ensures that defined frameTriggerings for normal frames include senderPorts. No frameTriggering without senderPort send definitions. 
        /// If this issue is detected, a broadcast frameTriggering will be added.
        /// </summary>
        FrameTriggeringSenderPortExists,
        /// <summary>
        /// This check ensures that the coding length of a signal is within the available min and max values of the base data type.
        /// </summary>
        CodingLengthMinMax,
        /// <summary>
        /// This check detects and fixes missing base data types in signals that have an associated coding.
        /// </summary>
        CodingBaseDataType,
        /// <summary>
        /// This check detects signals that have encoding without direct limitations (Constrains), adding such, if no one of any scale.
        /// </summary>
        CodingConstraintLimitsExist,
        /// <summary>
        /// This check detects and fixes controller references for connectors.
        /// </summary>
        ConnectorControllerReferences,
        /// <summary>
        /// This check detects and fixes controller and ECU relations.
        /// </summary>
        ECUControllerRelations,
        /// <summary>
        /// This check ensures that the coding length of a signal is equal to the base type length.
        /// </summary>
        CodingLength,
        /// <summary>
        /// This check ensures that CompuRational has at least one compuNumerator. This is necessary as a CompuMethod requires at least one numerator
        /// and, thus, AUTOSAR will not start an algorithm without one available in the model.
        /// </summary>
        CompuNumeratorCount,
        /// <summary>
        /// This check ensures that switch codes in dynamic containers and static PDUs stay equal.
        /// </summary>
        SwitchCodeUniqueness,
        /// <summary>
        /// This check ensures that a PDU does not exceed the boundaries of a transmitting frame (including removable rules).
        /// </summary>
        PDUExceedsFrameBoundaries,
        /// <summary>
        /// This check ensures that a Signal does not exceed the boundaries of a transmitting PDU (including removable rules).
        /// </summary>
        SignalExceedsPDUBoundaries,
        /// <summary>
        /// This check ensures that a FlexRay frame uses only keySlots for frames that are sent as keySlotOnlyFrame = "true".
        /// </summary>
        KeySlotUniqueness,
        /// <summary>
        /// This check ensures that the baseCycle and the repetition of FlexRayFrameTriggerings are related with each other.
        /// </summary>
        BaseCycleAndRepetitionRelation,
        /// <summary>
        /// This check ensures that all access mechanisms in a FlexRay application have a wakeUpChannel/startupChannel that is available to all ECUs/Controllers.
        /// </summary>
        WakeUpChannelForController,
        /// <summary>
        /// This check detects and fixes possibly overlapping scales.
        /// </summary>
        ScaleLimits,
        /// <summary>
        /// This check ensures that any scaleConstraint of a Min type will have an equal LOWER limit compared to the equal UPPER limit of a Max type.
        /// </summary>
        ScaleConstraintsWithEqualValidity,
        /// <summary>
        /// This check ensures that no coded types exists.
        /// </summary>
        CodedTypeExists,
        /// <summary>
        /// This check detects and fixes Slot ID out of range.
        /// </summary>
        SlotIDRange,
        /// <summary>
        /// This check detects and fixes duplicate short names within a "catgeory" of elements. Elements in different categories are still allowed to have the same short names!
        /// This check may do changes in the "external" elements! (Topology description like entities, clusters, channels, network management stuff, multiplexers, transformers,...)
        /// </summary>
        ShortNameUniquenessInCategory,
        /// <summary>
        /// This check ensures that on FlexRay channels FrameTriggerings are allowed either a) to use no timing or b) to use relative timing for sporadic frame triggerings
        /// or c) to use absolute timing for cyclic frame triggerings. Only setups are allowed that use either a) or b) or c) for all frame triggerings on one FlexRay channel.
        /// </summary>
        FrameTriggeringAndTimingConsistency,
        /// <summary>
        /// This check detects and fix duplicate OIDs / project wide unique IDs within all elements of the application. OIDs of elements in different categories must also be unique!
        /// This check may do changes in the "external" elements! (Topology description like entities, clusters, channels, network management stuff, multiplexers, transformers,...)
        /// </summary>
        OIDUniquenessGlobal,
        /// <summary>
        /// This check detects and fixes duplicate short names within all elements of the application.
        /// This check may do changes in the "external" elements! (Topology description like entities, clusters, channels, network management stuff, multiplexers, transformers,...)
        /// </summary>
        ShortNameUniquenessGlobal,
        /// <summary>
        /// This check ensures that scheduling modes of frame triggerings follow the FlexRay rules.
        /// </summary>
        CyclicAndAbsolutelyScheduledTimingConsistency,
        /// <summary>
        /// This check ensures that signals inside Pdu do not overlap each other.
        /// </summary>
        SignalOverlapInPDU,

        /// <summary>
        /// This check detects and corrects the MuxSwitchWidth.
        /// </summary>
        MuxSwitchWidth,
        /// <summary>
        /// This checks for overlapping compu scales and adjusts the ranges, such that overlaps are removed.
        /// </summary>
        OverlappingCompuScales,
        /// <summary>
        /// This check ensures that enough keySlotUsages for all enabled acces connectors are defined within all FlexRay frame triggerings.
        /// </summary>
        KeySlotAvailability,
        /// <summary>
        /// This check detects duplicates OIDs / project wide unique IDs within a "category" of elements. OIDs of elements in different categories are still allowed to be identical.
        /// This check VALIDATES only, model inconsistencies are reported to the user!
        /// </summary>
        OIDUniquenessInCategory,
        /// <summary>
        /// This check ensures that any acces connector connects a controller and that all controller are connected. It removes unneeded references within all available controllers.
        /// </summary>
        ControllerKeySlotIds,
        /// <summary>
        /// This check detects whether a container layout exceeds the switch data item length (for mux switches).
        /// </summary>
        MuxSwitchLength,
        /// <summary>
        /// This element ensures that scale constraints does not have overlapping min/max ranges.
        /// </summary>
        ScaleConstraints,
        /// <summary>
        /// This check detects whether any container IPdu (static/var) is contained that was defined for FlexRay. IPdus like these are not supported.
        /// </summary>
        DynamicMultiplexersOnly,
        /// <summary>
        /// This check ensures that a dynamic frame (aperiodic) is placed in a slot with a dynamic frame length (explicit FrameSize tag).
        /// </summary>
        DynamicFrameLength,
        
        /// <summary>
        /// This check forbids CCPDU and CFIFOPDU signals to be send over CAN busses that are connected to DCPSs.
        /// </summary>
        ChannelsOfCController,
        /// <summary>
        /// This check guarantees that always one CAN channel is positioned on a cluster.
        /// </summary>
        OneCANChannelPerCluster,

        /// <summary>
        /// This check ensures that any CAN frame is positioned at most once in a cluster.
        /// </summary>
        CANFrameTriggeringUniqueness,
        /// <summary>
        /// These three members carry no description. Like the documented ones, they get their value
        /// from their position inside the full-support region.
        /// </summary>
        CANPhysicalTypeAndSpeedConsistency,
        DeprecatedNumberOfSamples,
        SyncJumpWidthConstraints,
        /// <summary>
        /// This check ensures that the CAN identifier is between (and including) the values 0 and (2^29)-1.
        /// </summary>
        CANIdentifierOverflow,
        /// <summary>
        /// This check ensures that only significant bits are used in CAN identifiers.
        /// </summary>
        SignificantBitsOfCANIdentifier,
        /// <summary>
        /// This check ensures that the CAN time segment constraint is fulfilled. Since robust setups are not possible, check fixes physical CAN transceiver data
        /// to time segment constraint.
        /// </summary>
        TimeSegConstraint,
        /// <summary>
        /// This check ensures that the data field inside the CAN frames remains between the allowed values.
        /// </summary>
        CANFrameLength,
        /// <summary>
        /// This check ensures that if a resulting frame for the multiplexer exceeds 64 Bytes (CAN) or above 127 Bytes of container pdus are included, the length of the header
		/// type and the length of the layout type must be set to the value 4, as _big endian_ encoding might be used. In such cases a ECUC element must be added (if not already defined)
		/// which includes "WRITE_ONLY_ONCE" and "PRE_COMPILE" as parameters. The ECUC element is added to the published parameters as well as to the source parameters.
        /// </summary>
        OverlapsInMultiplexer,

        #endregion

        #region Checks that can only complete successfully for a full version.
        /// <summary>
        /// This check ensures that the LIN data (PDU) length is at least 2 bytes and not longer than 8 bytes.
        /// </summary>
        LINFrameLength,
        /// <summary>
        /// This check ensures that any LIN cluster has at most one LIN controller.
        /// </summary>
        LINControllerCount,
        /// <summary>
        /// This check ensures that any single LIN cluster uses the same speed.
        /// </summary>
        LINClusterSpeed,
        /// <summary>
        /// This check ensures that any LIN frame identifier is between 0 and 63 and adjusts LIN frame and containing signals to LIN. This includes removal of multiplexer IPDUs.
        /// </summary>
        LINFrameIdentifierRange,
        /// <summary>
        /// This check ensures that any LIN schedule table of any LIN frame triggering has unique delay values.
        /// </summary>
        LINScheduleTablePositions,
        /// <summary>
        /// This check ensures that LIN frametypes are only unconditional or event triggered, any other types are adjusted to unconditional frames.
        /// </summary>
        LINFrameType,
        /// <summary>
        /// This check ensures that any LIN frame identifier is unique (with respect to LIN master responses).
        /// </summary>
        LINFrameIdentifier,
        /// <summary>
        /// This check ensures that sporadic LIN unconditional frames are referenced by a single frame identifier only. 
        /// </summary>
        LINSporadicFrameIdentifier,
        /// <summary>
        /// This check detects each LIN frame triggering that is referenced by more than one LIN unconditional frame.
        /// </summary>
        LINUnconditionalFrameReferences,
        /// <summary>
        /// This check ensures that all available ECUC assignments have at maximum frame identifiers of range 0 to 60 and unique entries over all frame identifiers.
        /// </summary>
        LINAssignNadEntryRange,
        /// <summary>
        /// This check detects and fixes the initial IPDUs of switched IPDUs.
        /// </summary>
        InitialSwitchedIPDUInstance,
        /// <summary>
        /// This check ensures consistent written FlexRay timings (offsets, cycles, delays)
        /// </summary>
        FlexRayTimingSpecification,
        /// <summary>
        /// This check ensures consistent distribution of FlexRay offsets at the basecycle counter.
        /// </summary>
        FlexRayTimingCycleRepetitionRestrictions,

        /// <summary>
        /// This check detects a signal group that is in a pdu, which has as E2EProfileConfiguration.
        /// E..g. IPDU1 is an E2E protected PDU and has a reference to a SignalGroupSignal (means SignalGroupSignal1 or SignalGroupSignal3 (no matter which)).
        /// Such setups are not allowed.
        /// </summary>
        E2EISignalGroupInIPDU,

        /// <summary>
        /// This check detects ambigious update bit positions inside group signals.
        /// </summary>
        AmbigiousGroupSignalUpdateBit,

        /// <summary>
        /// This checks for several invalid times (not all possible) such that no 'Forever' repetition period is existing within one MultiplexedPDU-timing.
        /// </summary>
        MultiplexedIPDUTiming,
        #endregion

        /// <summary>
        /// Indicates the end of the enum.
        /// </summary>
        Empty
    }

    /// <summary>
    /// Chosen per check when it is enabled through EnableCheck or the EnableAllChecks overload that
    /// takes a behavior.
    /// </summary>
    public enum ECheckFailureBehavior
    {
        /// <summary>
        /// First member, so its value is 0. That makes it the default of any uninitialised field of
        /// this type. It is also the behavior the parameterless EnableAllChecks applies.
        /// </summary>
        Terminate,
        ContinueWithError,
        ContinueWithWarning
    }

    /// <summary>
    /// A check runs only after it has been enabled, singly or through EnableAllChecks. Enabling and
    /// disabling therefore have to happen before ExecuteChecks to affect that run. ExecuteChecks
    /// returns false when some check failed. Failures are also reported through CheckFailed, so
    /// callers that need details must subscribe before executing.
    /// </summary>
    public interface IChecker
    {
        /// <summary>
        /// This method enables a specific check if it is needed for the algorithm. The check will simply NOT run until this method is invoked.
        /// </summary>
        /// <param name="checkToEnable">Check to enable with this method</param>
        /// <param name="failureBehaviour">Specifying behavior that should occur on failure of this check.</param>
        /// <since>1.0.0</since>
        void EnableCheck( ECheck checkToEnable, ECheckFailureBehavior failureBehaviour );

        /// <summary>
        /// Enables all checks with failure behavior: Terminate.
        /// </summary>
        /// <since>1.0.0</since>
        void EnableAllChecks();

        /// <summary>
        /// Enables all checks with supplied failure behavior.
        /// </summary>
        /// <since>3.0.0</since>
        void EnableAllChecks( ECheckFailureBehavior failureBehaviour );

        /// <summary>
        /// This method disables a specific check if it is not needed.
        /// </summary>
        /// <param name="checkToDisable">Check to disable with this method</param>
        void DisableCheck(ECheck checkToDisable);

        /// <summary>
        /// Counterpart to EnableAllChecks. Afterwards no check runs until one is enabled again.
        /// </summary>
        void DisableAllChecks();

        /// <summary>
        /// Takes the entities that are available and answers with a bool. The filtering variant
        /// below takes the same input and is a separate call, so a caller picks one explicitly.
        /// </summary>
        bool ValidateChecks(IList<EEntity> availableEntities);

        bool ValidateChecksWithFiltering(IList<EEntity> availableEntities);

        /// <summary>
        /// Takes an IModel from the caller. GetCheckerModel, by contrast, hands out the checker's
        /// internal model typed as IModelCreate, so the two are separate references in this
        /// contract.
        /// </summary>
        void SetOutputModel(IModel model);

        /// <summary>
        /// This method gets the model inside the Checker.
        /// </summary>
        /// <returns>Returns a handle to the internal model.</returns>
        IModelCreate GetCheckerModel();

        /// <summary>
        /// This method executes the checks and refactorings if desired.
        /// </summary>
        /// <returns>Returns the success of the check. True means success, false means some failures.</returns>
        bool ExecuteChecks();

        /// <summary>
        /// This event is fired when a message has occurred.
        /// </summary>
        event MessageEventHandler CheckFailed;
    }


}
