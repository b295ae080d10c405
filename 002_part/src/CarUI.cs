/*
 * Edits a CarX car's description at runtime through immediate-mode GUI sliders, toggles and
 * stepped lists. Setting the car property copies the car's description into m_carDesc. OnGUI then
 * draws a six-tab selector along the bottom of the screen and calls one tab method, which passes
 * each field through FloatValue, List or Toggle and stores what they return. Those helpers each
 * draw one grid cell and raise the shared m_changed flag when the user moves a control. OnGUI
 * writes the whole description back to the car after the tab is drawn. Awake must run first, since
 * it builds the label arrays the tabs read.
 */
using UnityEngine;
using System;
using CarX;
using System.Collections.Generic;


/// <summary>
/// Car UI.
/// Usually you don't need UI like that while racing. 
/// Also it is not optimised at all.
/// </summary>
[AddComponentMenu("")]
public class CarUI : MonoBehaviour 
{
    // Constants
	private const float sw = 200;
	/// <summary>
	/// sw and sh are each cell's width and height in pixels, and ph and pv are the horizontal and
	/// vertical gaps between cells, so a cell's top is pv + row * (pv + sh): row 2 starts at 8 + 2
	/// * 68 = 144.
	/// </summary>
	private const float sh = 60;
	private const float ph = 8;
	private const float pv = 8;

    // Fields
    [SerializeField]
    private CarX.Car m_car = null;
    [SerializeField]
    private GUISkin m_skin = null;
    /// <summary>
    /// Working copy of the car's description; the tab methods write into it on every GUI event, and
    /// it reaches the car only through SetCarDesc in OnGUI.
    /// </summary>
    private CarDesc m_carDesc = null;
	/// <summary>
	/// Raised by Toggle, FloatValue or List when a control returns a value different from the one
	/// passed in; OnGUI clears it after applying the description.
	/// </summary>
	private bool m_changed = false;
	private string[] m_toolbarStrings = null;
	/// <summary>
	/// Index of the open tab; it survives between frames and picks the case in OnGUI's switch, so
	/// the switch cases must stay in step with the order of m_toolbarStrings.
	/// </summary>
	private int m_toolbarSelected = 0;
	/// <summary>
	/// Enum names come in value order, and the List index is cast straight back to the enum, so an
	/// index matches its label only while the enum's values run 0, 1, 2 without gaps.
	/// </summary>
	private string[] m_gearTypeList = null;
	private string[] m_gearShiftTypeList = null;
	/// <summary>
	/// Labels "1" up to Car.maxNumberOfGears; slider index i stands for i + 1 forward gears.
	/// </summary>
	private string[] m_numGearsList = null;
	private string[] m_tyreTypeList = null;
	private string[] m_tyreProfileNames = null;
	/// <summary>
	/// Parallel to m_tyreProfileNames: the List slider returns an index into the names, and the
	/// same index picks the number stored on the tyre.
	/// </summary>
	private int[] m_tyreProfileValues = null;
	private string[] m_tyreWidthNames = null;
	private int[] m_tyreWidthValues = null;
	private string[] m_suspTypeList = null;

    // Properties
    public CarX.Car car
    {
        get { return m_car; }
        // Reads the car's current description into m_carDesc; assigning null keeps the old
        // description, but OnGUI draws nothing without a car.
        set
        {
            m_car = value;
            if (m_car)
            {
                m_car.GetCarDesc(out m_carDesc);
            }
        }
    }

    // Methods
    void Awake()
	{
		m_gearTypeList = System.Enum.GetNames(typeof(GearType));
		m_gearShiftTypeList = System.Enum.GetNames(typeof(GearShiftType));
		m_tyreTypeList = System.Enum.GetNames(typeof(TyreType));		
		m_suspTypeList = System.Enum.GetNames(typeof(SuspensionType));
		m_toolbarStrings = new string[] { "Suspension", "Transmission", "Engine", "Wheels", "Brakes", "Body" };

		// Ordinary tyre sizes: profiles 25..70 % and widths 155..335 mm in steps of 5 and 10.
		m_tyreProfileValues = new int[] { 25, 30, 35, 40, 45, 50, 55, 60, 65, 70 };
		m_tyreWidthValues = new int[] { 155, 165, 175, 185, 195, 205, 215, 225, 235, 245, 255, 265, 275, 285, 295, 305, 315, 325, 335 };
		// Names are built from the value tables, so both arrays keep the same length and order.
		m_tyreProfileNames = System.Array.ConvertAll(m_tyreProfileValues, v => v.ToString());
		m_tyreWidthNames = System.Array.ConvertAll(m_tyreWidthValues, v => v.ToString());

		List<string> strings = new List<string>();
		// If Car.maxNumberOfGears were 6, this would yield the labels "1" through "6".
		for (int i = 0; i < Car.maxNumberOfGears; ++i)
		{
			strings.Add((i + 1).ToString());
		}
		
		m_numGearsList = strings.ToArray();

        // Runs the setter on the car assigned in the Inspector, so m_carDesc is loaded before the
        // first OnGUI.
        car = m_car;
	}

	void OnGUI()
	{
        // Skipped until both a car and its description exist; assigning a car through the property
        // provides both.
        if ((m_car != null) && (m_carDesc != null))
        {
            if (null != m_skin)
            {
                // Applies the skin to every GUI call that follows in this OnGUI pass.
                GUI.skin = m_skin;
            }

            // Strip 90 px tall along the bottom, 5 px in from the left, right and bottom edges;
            // the tab cells use absolute positions measured from the top and sides instead.
            Rect sr = new Rect(5f, Screen.height - 95, Screen.width - 10f, 90f);

            GUI.Box(sr, GUIContent.none);

            Rect tr = new Rect(sr.x + 5f, sr.y + 5f, sr.width - 10f, sr.height - 10f);
            // Three columns lay the six labels out as two rows of three tabs.
            m_toolbarSelected = GUI.SelectionGrid(tr, m_toolbarSelected, m_toolbarStrings, 3);
            
            switch (m_toolbarSelected)
            {
                case 0:
                    SuspensionUI();
                    break;
                case 1:
                    TransmissionUI();
                    break;
                case 2:
                    EngineUI();
                    break;
                case 3:
                    WheelsUI();
                    break;
                case 4:
                    BrakesUI();
                    break;
                case 5:
                    BodyUI();
                    break;
            }

            // OnGUI runs for several events each frame, so the description is written back only on
            // an event where a control actually moved, and clearing the flag stops later events
            // from applying it again.
            if (m_changed)
            {
                m_car.SetCarDesc(m_carDesc, true);
                m_changed = false;
            }
        }
	}

	private void BodyUI()
	{
        // Weight cells fill column 0 and aerodynamic cells fill column 1, both counted from the
        // left edge.
        m_carDesc.weight.mass = FloatValue(0, 0, true, "Mass", "Kg", m_carDesc.weight.mass, 100f, 10000f);
        m_carDesc.weight.frontPercent = FloatValue(0, 1, true, "Front Percent", "%", m_carDesc.weight.frontPercent, 0f, 100f);
        m_carDesc.weight.upPercent = FloatValue(0, 2, true, "Top Percent", "%", m_carDesc.weight.upPercent, 0f, 100f);
        m_carDesc.weight.rightPercent = FloatValue(0, 3, true, "Right Percent", "%", m_carDesc.weight.rightPercent, 0f, 100f);
        m_carDesc.aero.cx = FloatValue(1, 0, true, "Air Resistance Cx", "K", m_carDesc.aero.cx, 0f, 5.0f);
        m_carDesc.aero.sx = FloatValue(1, 1, true, "Car Sx", "K", m_carDesc.aero.sx, 0f, 5f);
        m_carDesc.aero.frontDownforce = FloatValue(1, 2, true, "Front Downforce", "Kg", m_carDesc.aero.frontDownforce, -100f, 100f);
        m_carDesc.aero.rearDownforce = FloatValue(1, 3, true, "Rear Downforce", "Kg", m_carDesc.aero.rearDownforce, -100f, 100f);
	}

	private void TransmissionUI()
	{
        // Column 0 holds the gear type and the five shared settings in rows 0 to 5; column 1
        // starts with the gear count, followed by the forward ratios.
        m_carDesc.transmission.gearType = (GearType)List(0, 0, true, "Gear Type", string.Empty, (int)m_carDesc.transmission.gearType, m_gearTypeList);
        m_carDesc.transmission.diffLockCoef = FloatValue(0, 1, true, "Diff Lock Coef", "K", m_carDesc.transmission.diffLockCoef, 0, 1000);
        m_carDesc.gearBox.finalDrive = FloatValue(0, 4, true, "Final Drive", string.Empty, m_carDesc.gearBox.finalDrive, 0.1f, 20f);
        m_carDesc.gearBox.gearUpRPM = FloatValue(0, 2, true, "Gear Up RPM", "RPM", m_carDesc.gearBox.gearUpRPM, 0f, 20000f);
        m_carDesc.gearBox.gearDownRPM = FloatValue(0, 3, true, "Gear Down RPM", "RPM", m_carDesc.gearBox.gearDownRPM, 0f, 20000f);
        m_carDesc.gearBox.gearR = FloatValue(0, 5, true, "Gear Rear", string.Empty, m_carDesc.gearBox.gearR, 0.1f, 20f);

		// The list index is the gear count minus one: 5 ratios show as index 4, labelled "5", and
		// moving the slider to index 3 gives a size of 4.
		int size = 1 + List(1, 0, true, "Num Gears", string.Empty, m_carDesc.gearBox.gears.Length - 1, m_numGearsList);
        if (size != m_carDesc.gearBox.gears.Length)
        {
            // Array.Resize keeps the leading ratios and appends zeros when growing, or drops the
            // highest gears when shrinking, before the loop below draws them.
            System.Array.Resize(ref m_carDesc.gearBox.gears, size);
        }
        for (int i = 0; i < m_carDesc.gearBox.gears.Length; ++i)
        {
            // Gear i goes in row (i + 1) % 7 of column 1 + (i + 1) / 7, which leaves column 1 row
            // 0 for the gear count: gears 1 to 6 fill column 1 rows 1 to 6, and gear 7 (i = 6)
            // moves to column 2 row 0.
            m_carDesc.gearBox.gears[i] = FloatValue((1 + (1 + i) / 7), ((1 + i) % 7), true, string.Format("Gear {0}", i + 1), string.Empty, m_carDesc.gearBox.gears[i], 0.1f, 20f);
        }
	}

	private void EngineUI()
	{
        // Engine values fill column 0 rows 0 to 6; column 1 holds the two toggles and the turbo
        // pressure in rows 0 to 2.
        m_carDesc.engine.maxTorque = FloatValue(0, 0, true, "Max Torque", "N*m", m_carDesc.engine.maxTorque, 1.0f, 1000f);
		m_carDesc.engine.maxTorqueRPM = FloatValue(0, 1, true, "Max Torque RPM", "rev/min", m_carDesc.engine.maxTorqueRPM, 1000f, 10000f);
		m_carDesc.engine.brakeTorqueRatio = FloatValue(0, 2, true, "Brake Torque Ratio", string.Empty, m_carDesc.engine.brakeTorqueRatio, 0f, 0.2f);
		m_carDesc.engine.inertiaRatio = FloatValue(0, 3, true, "Inertia Ratio", string.Empty, m_carDesc.engine.inertiaRatio, 0.1f, 10f);
		m_carDesc.engine.idleRPM = FloatValue(0, 4, true, "Idle RPM", "rev/min", m_carDesc.engine.idleRPM, 400, 3000);
		m_carDesc.engine.cutRPM = FloatValue(0, 5, true, "Cut RPM", "rev/min", m_carDesc.engine.cutRPM, 200, 2000);
		m_carDesc.engine.revLimiter = FloatValue(0, 6, true, "Rev Limiter", "rev/min", m_carDesc.engine.revLimiter, 2000, 12000);
        m_carDesc.engine.turboCharged = Toggle(1, 0, true, "Turbo Charged", m_carDesc.engine.turboCharged);
        m_carDesc.engine.turboPressure = FloatValue(1, 1, true, "Turbo Pressure", string.Empty, m_carDesc.engine.turboPressure, 0, 2f);
        m_carDesc.engine.useTC = Toggle(1, 2, true, "Traction Control", m_carDesc.engine.useTC);
	}

	private void BrakesUI()
	{
        // Three cells stacked in column 0, the last one a toggle.
        m_carDesc.brakes.maxTorque = FloatValue(0, 0, true, "Max Brake Torque", "N*m", m_carDesc.brakes.maxTorque, 0f, 100000f);
        m_carDesc.brakes.frontPercent = FloatValue(0, 1, true, "Front Percent", "%", m_carDesc.brakes.frontPercent, 0f, 100f);
        m_carDesc.brakes.useABS = Toggle(0, 2, true, "ABS", m_carDesc.brakes.useABS);
	}

	private void WheelsUI()
	{
        // Front tyre cells are left-aligned; rear cells use the same columns and rows with
        // leftAlign false, which mirrors them against the right edge.
        m_carDesc.frontTyre.tyreType = (TyreType)List(0, 0, true, "Tyre Type", string.Empty, (int)m_carDesc.frontTyre.tyreType, m_tyreTypeList);
        // Index maps the stored profile to its slot in the table. The (int) cast drops any
        // fraction, and a value not in the table maps to slot 0, so it is shown and written back
        // as 25.
        m_carDesc.frontTyre.profile = m_tyreProfileValues[List(0, 1, true, "Tyre Profile", "%", this.Index(m_tyreProfileValues, (int)m_carDesc.frontTyre.profile) , m_tyreProfileNames)];
        // Width works the same way: 205 is slot 5, and a width missing from the table comes back
        // as 155.
        m_carDesc.frontTyre.width = m_tyreWidthValues[List(0, 2, true, "Tyre Width", "mm", this.Index(m_tyreWidthValues, (int)m_carDesc.frontTyre.width), m_tyreWidthNames)];
        m_carDesc.frontTyre.pressure = FloatValue(0, 3, true, "Tyre Pressure", "Pa", m_carDesc.frontTyre.pressure, 50000, 1000000);
        m_carDesc.frontTyre.discDiam = FloatValue(0, 4, true, "Disk Radius", "inch", m_carDesc.frontTyre.discDiam, 1f, 50f);
        m_carDesc.rearTyre.tyreType = (TyreType)List(0, 0, false, "Tyre Type", string.Empty, (int)m_carDesc.rearTyre.tyreType, m_tyreTypeList);
        m_carDesc.rearTyre.profile = m_tyreProfileValues[List(0, 1, false, "Tyre Profile", "%", this.Index(m_tyreProfileValues, (int)m_carDesc.rearTyre.profile), m_tyreProfileNames)];
        m_carDesc.rearTyre.width = m_tyreWidthValues[List(0, 2, false, "Tyre Width", "mm", this.Index(m_tyreWidthValues, (int)m_carDesc.rearTyre.width), m_tyreWidthNames)];
        m_carDesc.rearTyre.pressure = FloatValue(0, 3, false, "Tyre Pressure", "Pa", m_carDesc.rearTyre.pressure, 50000, 1000000);
        m_carDesc.rearTyre.discDiam = FloatValue(0, 4, false, "Disk Radius", "inch", m_carDesc.rearTyre.discDiam, 1f, 50f);

	}

	private void SuspensionUI()
	{
        // Front and rear cells mirror each other at the same column and row, front measured from
        // the left edge and rear from the right.
        m_carDesc.frontSuspension.suspType = (SuspensionType)List(0, 0, true, "Type", string.Empty, (int)m_carDesc.frontSuspension.suspType, m_suspTypeList);
        // Sliders show values in the labelled unit and convert back on return: a spring length of
        // 0.2 is shown as 20.00 cm, and a slider result of 30 is stored as 0.3.
        m_carDesc.frontSuspension.springLength = 0.01f * FloatValue(0, 1, true, "Spring Way", "cm", m_carDesc.frontSuspension.springLength * 100, 5f, 100f);
        // Same round trip with a factor of 1000: 50000 shows as 50.00 kN/m, and the slider's 0 to
        // 1000 range covers stored values from 0 to 1,000,000.
        m_carDesc.frontSuspension.stiffness = 1000f * FloatValue(0, 2, true, "Stiffness", "kN/m", m_carDesc.frontSuspension.stiffness * 0.001f, 0f, 1000f);
        m_carDesc.frontSuspension.stabilizer = 1000f * FloatValue(0, 3, true, "Stabilizer", "kN/m", m_carDesc.frontSuspension.stabilizer * 0.001f, 0f, 1000f);
        // Damping values use the same factor of 1000 with a 0 to 100 slider.
        m_carDesc.frontSuspension.absorbCoef = 1000f * FloatValue(0, 4, true, "AbsorbCoef", "Ns/mm", m_carDesc.frontSuspension.absorbCoef * 0.001f, 0f, 100f);
        m_carDesc.frontSuspension.slowBump = 1000f * FloatValue(0, 5, true, "Slow Bump", "Ns/mm", m_carDesc.frontSuspension.slowBump * 0.001f, 0f, 100f);
        m_carDesc.frontSuspension.fastBump = 1000f * FloatValue(0, 6, true, "Fast Bump", "Ns/mm", m_carDesc.frontSuspension.fastBump * 0.001f, 0f, 100f);
        m_carDesc.frontSuspension.slowRebound = 1000f * FloatValue(0, 7, true, "Slow Rebound", "Ns/mm", m_carDesc.frontSuspension.slowRebound * 0.001f, 0f, 100f);
        m_carDesc.frontSuspension.fastRebound = 1000f * FloatValue(0, 8, true, "Fast Rebound", "Ns/mm", m_carDesc.frontSuspension.fastRebound * 0.001f, 0, 100);
        // Column 1 holds angles and the Ackerman percentage, passed through without conversion;
        // toe and camber allow ±15 at the front but only ±10 at the rear.
        m_carDesc.frontSuspension.toeIn = FloatValue(1, 0, true, "Toe", "deg", m_carDesc.frontSuspension.toeIn, -15f, 15f);
        m_carDesc.frontSuspension.camber = FloatValue(1, 1, true, "Camber", "deg", m_carDesc.frontSuspension.camber, -15f, 15f);
        m_carDesc.frontSuspension.caster = FloatValue(1, 2, true, "Caster", "deg", m_carDesc.frontSuspension.caster, -15f, 15f);
        m_carDesc.frontSuspension.ackerman = FloatValue(1, 3, true, "Ackerman", "%", m_carDesc.frontSuspension.ackerman, 0f, 100f);
        m_carDesc.frontSuspension.frontLock = FloatValue(1, 4, true, "Front lock", "deg", m_carDesc.frontSuspension.frontLock, 5f, 60f);
        
        // The rear side repeats rows 0 to 8 of column 0 but only toe and camber in column 1;
        // caster, Ackerman and front lock have no rear cell.
        m_carDesc.rearSuspension.suspType = (SuspensionType)List(0, 0, false, "Type", string.Empty, (int)m_carDesc.rearSuspension.suspType, m_suspTypeList);
        m_carDesc.rearSuspension.springLength = 0.01f * FloatValue(0, 1, false, "Spring Way", "cm", m_carDesc.rearSuspension.springLength * 100, 5f, 100);
        m_carDesc.rearSuspension.stiffness = 1000f * FloatValue(0, 2, false, "Stiffness", "kN/m", m_carDesc.rearSuspension.stiffness * 0.001f, 0, 1000);
        m_carDesc.rearSuspension.stabilizer = 1000f * FloatValue(0, 3, false, "Stabilizer", "kN/m", m_carDesc.rearSuspension.stabilizer * 0.001f, 0, 1000);
        m_carDesc.rearSuspension.absorbCoef = 1000f * FloatValue(0, 4, false, "AbsorbCoef", "Ns/mm", m_carDesc.rearSuspension.absorbCoef * 0.001f, 0, 100);
        m_carDesc.rearSuspension.slowBump = 1000f * FloatValue(0, 5, false, "Slow Bump", "Ns/mm", m_carDesc.rearSuspension.slowBump * 0.001f, 0, 100);
        m_carDesc.rearSuspension.fastBump = 1000f * FloatValue(0, 6, false, "Fast Bump", "Ns/mm", m_carDesc.rearSuspension.fastBump * 0.001f, 0, 100);
        m_carDesc.rearSuspension.slowRebound = 1000f * FloatValue(0, 7, false, "Slow Rebound", "Ns/mm", m_carDesc.rearSuspension.slowRebound * 0.001f, 0, 100);
        m_carDesc.rearSuspension.fastRebound = 1000f * FloatValue(0, 8, false, "Fast Rebound", "Ns/mm", m_carDesc.rearSuspension.fastRebound * 0.001f, 0, 100);
        m_carDesc.rearSuspension.toeIn = FloatValue(1, 0, false, "Toe", "deg", m_carDesc.rearSuspension.toeIn, -10f, 10f);
        m_carDesc.rearSuspension.camber = FloatValue(1, 1, false, "Camber", "deg", m_carDesc.rearSuspension.camber, -10, 10);
	}

	/// <summary>
	/// Draws an untitled box and centres the toggle both ways with flexible space, with the
	/// toggle's own label showing name; returns the toggle's state and raises m_changed when it
	/// differs from val.
	/// </summary>
	private bool Toggle(int col, int row, bool leftAlign, string name, bool val)
	{
		// Left-aligned cells start at x = ph + col * (ph + sw), so column 1, row 2 on the left
		// starts at (216, 144).
		Rect scr = new Rect(0, pv + row * pv + row * sh, sw, sh);
        // Right-aligned cells count leftward from the screen edge, starting one cell width and one
        // gap in from it.
        scr.x = leftAlign ? (ph + col * ph + col * sw) : ((Screen.width - (sw + ph)) - (col * ph + col * sw));

		GUI.Box(scr, GUIContent.none);
		
		GUILayout.BeginArea(scr);
		GUILayout.BeginVertical();

		GUILayout.FlexibleSpace();

		GUILayout.BeginHorizontal();
		
		GUILayout.FlexibleSpace();

		bool value = GUILayout.Toggle(val, name);

		GUILayout.FlexibleSpace();

		GUILayout.EndHorizontal();

		GUILayout.FlexibleSpace();
		
		GUILayout.EndVertical();

        if (value != val)
        {
            m_changed = true;
        }

        val = value;

		// Closes the BeginArea above; begin and end layout calls must pair up within each GUI
		// event.
		GUILayout.EndArea();

        return val;
	}

    /// <summary>
    /// Draws a titled box with the current value to two decimals and a 190 px slider inside the 200
    /// px cell; returns the slider's value and raises m_changed on any difference from val.
    /// </summary>
    private float FloatValue(int col, int row, bool leftAlign, string name, string unit, float val, 
        float min, float max)
	{
		Rect r = new Rect(0, pv + row * pv + row * sh, sw, sh);
        // On a 1280 px wide screen, right-aligned column 0 starts at 1280 - 208 = 1072 and column
        // 1 at 864.
        r.x = leftAlign ? (ph + col * ph + col * sw) : ((Screen.width - (sw + ph)) - (col * ph + col * sw));

		// The title gets the unit in parentheses only when one is given: "Mass (Kg)", but "Final
		// Drive" alone.
		string s = string.IsNullOrEmpty(unit) ? name : string.Format("{0} ({1})", name, unit);

		GUI.Box(r, s);

		GUILayout.BeginArea(r);
		GUILayout.BeginVertical();
		// Leaves room at the top of the area for the box title drawn by GUI.Box.
		GUILayout.Space(20.0f);
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.Label(val.ToString("F2"));
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
        float value = GUILayout.HorizontalSlider(val, min, max, GUILayout.Width(190));
        // Exact comparison: any change the slider reports, however small, marks the description
        // for writing back.
        if (value != val)
        {
            m_changed = true;
        }
        val = value;
		GUILayout.EndVertical();
		GUILayout.EndArea();

        return val;
	}

    /// <summary>
    /// Shows one entry of list as a label and chooses among the entries with a slider over their
    /// indices, returning the chosen index.
    /// </summary>
    private int List(int col, int row, bool leftAlign, string name, string unit, int val, string[] list)
	{
		Rect r = new Rect(0, pv + row * pv + row * sh, sw, sh);
        r.x = leftAlign ? (ph + col * ph + col * sw) : ((Screen.width - (sw + ph)) - (col * ph + col * sw));

		string s = string.IsNullOrEmpty(unit) ? name : string.Format("{0} ({1})", name, unit);
		
		GUI.Box(r, s);
		
		GUILayout.BeginArea(r);
		GUILayout.BeginVertical();
		GUILayout.Space(20.0f);
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
        // Clamping keeps the index valid before it is used: -1, as from an empty gear array,
        // becomes 0, and an index past the end becomes the last entry.
        val = Mathf.Clamp(val, 0, list.Length - 1);
		GUILayout.Label(list[val]);
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
        // The slider yields a float, and rounding snaps it to the nearest entry, so 3.6 becomes
        // index 4 and 3.4 stays 3.
        int value = Mathf.RoundToInt(GUILayout.HorizontalSlider(val, 0, list.Length - 1, GUILayout.Width(190)));
        // Compared with the clamped index, so clamping alone never raises m_changed.
        if (value != val)
        {
            m_changed = true;
        }
        val = value;

		GUILayout.EndVertical();
		GUILayout.EndArea();

        return val;
	}

	/// <summary>
	/// Linear search returning the first slot that holds val, or 0 when none does, which makes the
	/// table's first entry the fallback.
	/// </summary>
	private int Index(int[] array, int val)
	{
		for (int i = 0; i < array.Length; ++i)
		{
			if (array[i] == val)
			{
				return i;
			}
		}

		return 0;
	}

}
