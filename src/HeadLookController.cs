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
