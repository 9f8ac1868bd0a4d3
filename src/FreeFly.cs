/*
 * Each frame, adds mouse motion to stored yaw and pitch angles, rebuilds the object's rotation
 * from them, then moves it along its own facing and sideways directions using the vertical and
 * horizontal input axes.
 */
using UnityEngine;

[System.Serializable]
public class FreeFly : MonoBehaviour
{
    public float lookSpeed = 15.0f;
    public float moveSpeed = 15.0f;
    public float rotationX;
    public float rotationY;

    public virtual void Update ()
    {
        this.rotationX += Input.GetAxis ("Mouse X") * this.lookSpeed;
        this.rotationY += Input.GetAxis ("Mouse Y") * this.lookSpeed;
        // Pitch is limited to ±90 degrees so the view cannot tip over the top.
        this.rotationY = Mathf.Clamp (this.rotationY, -90f, 90f);
        this.transform.localRotation = Quaternion.AngleAxis (this.rotationX, Vector3.up);
        // Yaw turns about world up first, so pitch then tilts about the object's own sideways
        // axis.
        this.transform.localRotation = this.transform.localRotation * Quaternion.AngleAxis (this.rotationY, Vector3.left);
        this.transform.position = this.transform.position + ((this.transform.forward * this.moveSpeed) * Input.GetAxis ("Vertical"));
        this.transform.position = this.transform.position + ((this.transform.right * this.moveSpeed) * Input.GetAxis ("Horizontal"));
    }

    public virtual void Main ()
    {
    }
}
