using UnityEngine;
public class ProjectileSpeed : MonoBehaviour {


    /// <summary>
    /// Holds the most recently woken instance; each Awake replaces it.
    /// </summary>
    public static ProjectileSpeed instance;

    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Rotates objectToMove as a side effect: it first faces the target on the ground plane, then
    /// pitches by -angle around its own x axis.
    /// </summary>
    public float InitialVelocity(Vector3 targetPoint, Transform objectToMove, float angle)
{
    //1. isolate the X-Z coordinates and make a Vector3
    Vector3 flatTarget = new Vector3(targetPoint.x, objectToMove.position.y, targetPoint.z);
    //2. rotate the object to face the target
    objectToMove.LookAt(flatTarget);
    //3. get the target height (y value or vertical) relative to the pivot
    //   of the GameObject we are using to shoot the object from.
    Vector3 toTarget = (targetPoint - objectToMove.position).normalized;
    //4. Using the dot product between a projected point on the ground
    //   and the angle we want to shoot the object at, we can get the angle the Raybullet needs to shoot at.
    float θ = Vector3.Angle(toTarget, objectToMove.forward);
    //5. adjust the angle to account for the Cannon object not having it's pivot at the base.
    objectToMove.Rotate(-angle, 0, 0);
    //6. Get the angle relative to the new object rotation.
    float θ2 = 2 * angle;
    //7. distance to the target in place after the 
    //   transforms are adjusted.
    float distance = Vector3.Distance(targetPoint, objectToMove.position);
    //8. this is useful for simplifing the algebra format, Cos²(θ)
    float cosSquared = (Mathf.Cos(θ * Mathf.Deg2Rad)) * (Mathf.Cos(θ * Mathf.Deg2Rad));
    //9. if the target is above the Cannon, it's gotta be slightly different that if it's below.
    //   the velocity equations for shooting objects has to account for the different forces being applied.
    if (targetPoint.y > objectToMove.position.y) //above
    {
        // Target above the launcher: the denominator is sin(2·angle − θ) − sin(θ), for example
        // angle 45 and θ 10 give sin 80 − sin 10.
        float C1_equation = θ2 - θ;
        float B_equation = Mathf.Sin(C1_equation * Mathf.Deg2Rad); //this is a portion of the velocity equation
        float A_equation = Mathf.Sin(θ * Mathf.Deg2Rad);           //this is another portion of the velocity equation
        //squrt(d * g * cos²(θ) / sin(2θ - θ) - sin(θ))
        float V_initial = Mathf.Sqrt(Mathf.Abs(distance * Mathf.Abs(Physics.gravity.y) * cosSquared / (B_equation - A_equation)));
        return V_initial; //this is the return value for this function of type float
    }
    else //below objectToMove.position.y
    {
        // Target at or below launcher height uses sin(2·angle + θ) + sin(θ) in the denominator.
        float C1_equation = θ2 + θ;
        float B_equation = Mathf.Sin(C1_equation * Mathf.Deg2Rad); //this is a portion of the velocity equation
        float A_equation = Mathf.Sin(θ * Mathf.Deg2Rad);           //this is another portion of the velocity equation
        float V_initial = Mathf.Sqrt(Mathf.Abs(distance * Mathf.Abs(Physics.gravity.y) * cosSquared / (B_equation + A_equation)));
        return V_initial; //this is the return value for this function of type float
    }
}
}
