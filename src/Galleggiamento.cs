/*
 * Drives the Animator's Touched parameter from taps and clicks on this object's collider. A tap or
 * click sets it, and it is cleared while the animator runs the transition named FromSubToIdle, so
 * the object can react again once its animation goes back to idle.
 */
using System;
using UnityEngine;

[Serializable]
public class Galleggiamento : MonoBehaviour
{
    public bool IsTarget;
    public object ray;
    public RaycastHit hit;
    public AnimatorTransitionInfo currentBaseState;
    public int idleStateInfo;
    public Animator Anim;
    public int subState;

    public virtual void Start()
    {
        Anim = (Animator) gameObject.GetComponent("Animator");
        idleStateInfo = Animator.StringToHash("BaseLayer.idle");
        subState = Animator.StringToHash("BaseLayer.Sub");
    }

    public virtual void FixedUpdate()
    {
        currentBaseState = Anim.GetAnimatorTransitionInfo(0);
        // This check runs before the touch test, so the flag is cleared on every physics step of
        // that transition, even with no touch.
        if (currentBaseState.IsUserName("FromSubToIdle"))
        {
            Anim.SetBool("Touched", false);
        }
        if (Input.touchCount != 1)
        {
            return;
        }
        if (Input.GetTouch(0).phase != TouchPhase.Began)
        {
            return;
        }
        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        RaycastHit hit;
        // The ray tests only this object's collider, up to 100 units, and while Touched is already
        // set further taps are ignored.
        if (collider && collider.Raycast(ray, out hit, 100f) && !Anim.GetBool("Touched"))
        {
            OnMouseUp();
        }
    }

    public virtual void OnMouseUp()
    {
        Anim.SetBool("Touched", true);
    }

    public virtual void OnRayCollision()
    {
        hit.collider.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Main()
    {
        Animator.StringToHash("BaseLayer.Sub");
    }

}
