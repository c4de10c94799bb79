/*
 * Wires two on-screen UI graphics to the active truck's CarDriver as press-and-release controls.
 * StartMethod starts a coroutine that waits half a second, finds the truck object from the
 * MySnowTruck preference, and then adds PointerDown and PointerUp entries to each graphic's
 * EventTrigger. The accelerator graphic forwards to touchDownForword and touchUpForword, and the
 * brake graphic to touchDownBack and touchUpBack. Each handler looks up CarDriver on go when the
 * event fires, so go must hold that component before any press.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class EventTriggerSetUp : MonoBehaviour

{
    public Graphic UI_Element;
    public Graphic UI_Element1;
    /// <summary>
    /// The truck object that receives the button events; EventT overwrites it when MySnowTruck is
    /// between 0 and 6.
    /// </summary>
    public GameObject go;


    public void StartMethod()
    {
        // Started by name, so StopCoroutine("EventT") can stop it during the wait.
        StartCoroutine("EventT");


    }
    IEnumerator EventT()
    {
        // Find and the trigger setup run only after half a second; Find sees only active objects,
        // so the truck must be active by then.
        yield return new WaitForSeconds(0.5f);
        int mytruck = PlayerPrefs.GetInt("MySnowTruck");


        // Maps MySnowTruck 0 to 6 onto Snow_Plow_1 to Snow_Plow_7; any other value keeps go as it
        // was.
        if (mytruck == 0)
        {
            go = GameObject.Find("Snow_Plow_1");
        }
        else if (mytruck == 1)
        {
            go = GameObject.Find("Snow_Plow_2");
        }
        else if (mytruck == 2)
        {
            go = GameObject.Find("Snow_Plow_3");
        }
        else if (mytruck == 3)
        {
            go = GameObject.Find("Snow_Plow_4");
        }
        else if (mytruck == 4)
        {
            go = GameObject.Find("Snow_Plow_5");
        }
        else if (mytruck == 5)
        {
            go = GameObject.Find("Snow_Plow_6");
        }
        else if (mytruck == 6)
        {
            go = GameObject.Find("Snow_Plow_7");
        }


        // Each run adds new entries, so calling StartMethod twice makes every press call the
        // CarDriver method twice.
        InitAcceleratorEvents();
        InitBrakeEvents();

    }


    private void InitAcceleratorEvents()
    {


        
            EventTrigger trigger = UI_Element.gameObject.GetComponent<EventTrigger>();
            // An existing EventTrigger is reused along with its entries, and the new entries go
            // after them.
            if (trigger == null)
                trigger = UI_Element.gameObject.AddComponent<EventTrigger>();

            if (trigger.triggers == null)
                trigger.triggers = new System.Collections.Generic.List<EventTrigger.Entry>();

            EventTrigger.Entry entry = new EventTrigger.Entry();
            EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
            UnityAction<BaseEventData> callback = new UnityAction<BaseEventData>(pointerClickAcc);
            triggerEvent.AddListener(callback);

            // Pairing PointerDown with PointerUp gives hold behaviour: the flag set on press stays
            // true until the finger lifts.
            entry.eventID = EventTriggerType.PointerDown;
            entry.callback = triggerEvent;
            trigger.triggers.Add(entry);

            entry = new EventTrigger.Entry();
            triggerEvent = new EventTrigger.TriggerEvent();
            callback = new UnityAction<BaseEventData>(pointerClickOffAcc);
            triggerEvent.AddListener(callback);

            entry.eventID = EventTriggerType.PointerUp;
            entry.callback = triggerEvent;
            trigger.triggers.Add(entry);
        
    }
    private void InitBrakeEvents()
    {



        EventTrigger trigger = UI_Element1.gameObject.GetComponent<EventTrigger>();
        if (trigger == null)
            trigger = UI_Element1.gameObject.AddComponent<EventTrigger>();

        if (trigger.triggers == null)
            trigger.triggers = new System.Collections.Generic.List<EventTrigger.Entry>();

        EventTrigger.Entry entry = new EventTrigger.Entry();
        EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
        UnityAction<BaseEventData> callback = new UnityAction<BaseEventData>(pointerClickBrack);
        triggerEvent.AddListener(callback);

        entry.eventID = EventTriggerType.PointerDown;
        entry.callback = triggerEvent;
        trigger.triggers.Add(entry);

        entry = new EventTrigger.Entry();
        triggerEvent = new EventTrigger.TriggerEvent();
        callback = new UnityAction<BaseEventData>(pointerClickOffBrack);
        triggerEvent.AddListener(callback);

        entry.eventID = EventTriggerType.PointerUp;
        entry.callback = triggerEvent;
        trigger.triggers.Add(entry);

    }

    public void pointerClickBrack(BaseEventData eventData)
    {
        // GetComponent runs on every event, so go can be changed after setup; if go has no
        // CarDriver, the call that follows throws.
        CarDriver script = go.GetComponent<CarDriver>();
     
         script.touchDownBack();


    }
    public void pointerClickOffBrack(BaseEventData eventData)
    {
        CarDriver script = go.GetComponent<CarDriver>();
        script.touchUpBack();
    }
    public void pointerClickAcc(BaseEventData eventData)
    {
        CarDriver script = go.GetComponent<CarDriver>();
        script.touchDownForword();

    }
    public void pointerClickOffAcc(BaseEventData eventData)
    {
        CarDriver script = go.GetComponent<CarDriver>();
        script.touchUpForword();

    }



}
