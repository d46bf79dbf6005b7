using UnityEngine;

public class CursorHit : MonoBehaviour
{
    /// <summary>
    /// Both must be assigned, or LateUpdate throws every frame.
    /// </summary>
    public HeadLookController headLookVehicle;
    public HeadLookController headLookHelicopter;

    /// <summary>
    /// LateUpdate runs after every Update, so both heads aim at this frame's final cursor position.
    /// </summary>
    void LateUpdate()
    {
        // Set the target for the neck movement
        headLookVehicle.target = transform.position;
        headLookHelicopter.target = transform.position;
    }
}

[System.Serializable]
public class BendingSegment
{
    public Transform firstTransform;
    public Transform lastTransform;
    public float bendingMultiplier = 0.6f;
    public float maxAngleDifference = 30f;
    public float maxBendingAngle = 80f;
    public float responsiveness = 5f;
    public float thresholdAngleDifference;

    // Internal variables
    internal float angleH;
    internal float angleV;
    internal Vector3 dirUp;
    internal Vector3 referenceLookDir;
    internal Vector3 referenceUpDir;
    internal int chainLength;
    internal Quaternion[] origRotations;
}

[System.Serializable]
public class NonAffectedJoints
{
    public Transform joint;
    public float effect;
}

/// <summary>
/// Turns each segment's chain of joints, firstTransform down to lastTransform, so that lastTransform
/// looks toward target. The joints, and the non-affected ones, go back to their rest rotations before
/// each bend, so the bend never adds up over frames.
/// </summary>
public class HeadLookController : MonoBehaviour
{
    public BendingSegment[] segments;
    public NonAffectedJoints[] nonAffectedJoints;
    public Vector3 target;
    private Quaternion[] nonAffectedRest;

    void Start()
    {
        foreach (BendingSegment segment in segments)
        {
            segment.chainLength = 1;
            for (Transform joint = segment.lastTransform; joint != segment.firstTransform; joint = joint.parent)
                segment.chainLength++;
            segment.origRotations = new Quaternion[segment.chainLength];
            ForEachJoint(segment, (joint, i) => segment.origRotations[i] = joint.localRotation);
            // The rest directions are kept in the space of the chain's parent, so they follow the body.
            Quaternion toParent = Quaternion.Inverse(ParentRotation(segment));
            segment.referenceLookDir = toParent * segment.lastTransform.forward;
            segment.referenceUpDir = toParent * segment.lastTransform.up;
        }
        nonAffectedRest = new Quaternion[nonAffectedJoints.Length];
        for (int i = 0; i < nonAffectedJoints.Length; i++)
            nonAffectedRest[i] = nonAffectedJoints[i].joint.localRotation;
    }

    void LateUpdate()
    {
        foreach (BendingSegment segment in segments)
            ForEachJoint(segment, (joint, i) => joint.localRotation = segment.origRotations[i]);
        Quaternion[] before = new Quaternion[nonAffectedJoints.Length];
        for (int i = 0; i < nonAffectedJoints.Length; i++)
        {
            nonAffectedJoints[i].joint.localRotation = nonAffectedRest[i];
            before[i] = nonAffectedJoints[i].joint.rotation;
        }
        foreach (BendingSegment segment in segments)
            Bend(segment);
        // A non-affected joint gets back its rotation from before the bend, by its effect.
        for (int i = 0; i < nonAffectedJoints.Length; i++)
            nonAffectedJoints[i].joint.rotation = Quaternion.Slerp(nonAffectedJoints[i].joint.rotation, before[i], nonAffectedJoints[i].effect);
    }

    void Bend(BendingSegment segment)
    {
        Quaternion parentRotation = ParentRotation(segment);
        Vector3 lookDir = parentRotation * segment.referenceLookDir;
        segment.dirUp = parentRotation * segment.referenceUpDir;
        Vector3 right = Vector3.Cross(segment.dirUp, lookDir);
        // The target as a turn about the rest up direction and a tilt above the rest look direction.
        Vector3 toTarget = target - segment.lastTransform.position;
        float ahead = Vector3.Dot(toTarget, lookDir);
        float side = Vector3.Dot(toTarget, right);
        float above = Vector3.Dot(toTarget, segment.dirUp);
        segment.angleH = Follow(segment, segment.angleH, Mathf.Atan2(side, ahead) * Mathf.Rad2Deg);
        segment.angleV = Follow(segment, segment.angleV, Mathf.Atan2(above, Mathf.Sqrt(ahead * ahead + side * side)) * Mathf.Rad2Deg);
        Quaternion bend = Quaternion.AngleAxis(segment.angleH, segment.dirUp) * Quaternion.AngleAxis(-segment.angleV, right);
        // Each joint takes bendingMultiplier times the share of the joint below it; the shares add up
        // to the whole bend, so lastTransform ends up turned by all of it.
        float whole = 0f;
        for (int i = 0; i < segment.chainLength; i++)
            whole += Mathf.Pow(segment.bendingMultiplier, i);
        ForEachJoint(segment, (joint, i) => joint.rotation = Quaternion.Slerp(Quaternion.identity, bend,
            Mathf.Pow(segment.bendingMultiplier, segment.chainLength - 1 - i) / whole) * joint.rotation);
    }

    // The wanted angle is limited to maxBendingAngle; changes within thresholdAngleDifference are not
    // followed; the angle eases toward it at responsiveness, lagging it by at most maxAngleDifference.
    static float Follow(BendingSegment segment, float current, float wanted)
    {
        wanted = Mathf.Clamp(wanted, -segment.maxBendingAngle, segment.maxBendingAngle);
        if (Mathf.Abs(wanted - current) <= segment.thresholdAngleDifference)
            return current;
        float eased = Mathf.Lerp(current, wanted, Time.deltaTime * segment.responsiveness);
        return Mathf.Clamp(eased, wanted - segment.maxAngleDifference, wanted + segment.maxAngleDifference);
    }

    static Quaternion ParentRotation(BendingSegment segment)
    {
        return segment.firstTransform.parent == null ? Quaternion.identity : segment.firstTransform.parent.rotation;
    }

    // Joint i counts from firstTransform (0) down to lastTransform (chainLength - 1).
    static void ForEachJoint(BendingSegment segment, System.Action<Transform, int> action)
    {
        Transform joint = segment.lastTransform;
        for (int i = segment.chainLength - 1; i >= 0; i--, joint = joint.parent)
            action(joint, i);
    }
}
