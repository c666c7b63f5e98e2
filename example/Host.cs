// The example host: does Unity's part for the scripts of src/ on the stand-ins of stubs/. It reads
// commands from standard input, one a line (the README lists them), and holds no game logic.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the scripts: each command line becomes object edits, reflective calls or
/// whole frames of the player loop, and all scene state lives in Engine rather than here.
/// </summary>
public static class Host
{
    /// <summary>
    /// Real length of every frame the host runs: wait runs a number of these, and click and enter
    /// each run exactly one.
    /// </summary>
    const float frame = 1 / 30f;

    public static void Main()
    {
        // String concatenation of floats in List uses the current culture, so this keeps a dot as
        // the decimal point on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string line;
        // Stops at end of input, or before the next line once Application.hasQuit is true.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // Any exception from a command, such as a missing word or a number that does not
                // parse, is printed and reading goes on with the next line.
                Console.WriteLine("cannot run: " + e.Message);
            }
        }
    }

    /// <summary>
    /// Too few words for a command index past the array, and Main prints the
    /// IndexOutOfRangeException.
    /// </summary>
    public static void Run(string line)
    {
        // Splitting with RemoveEmptyEntries makes runs of spaces count as one: "  add  X  Y "
        // gives add, X, Y.
        string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word starts with # are skipped without being echoed.
        if (word.Length == 0 || word[0].StartsWith("#"))
        {
            return;
        }
        Console.WriteLine("> " + line.Trim());
        // Only tag, show and hide look up their object here; when Find returns null it has already
        // printed a message, and the command then does nothing.
        GameObject target = word[0] == "tag" || word[0] == "show" || word[0] == "hide" ? Find(word[1]) : null;
        switch (word[0])
        {
            case "add":
                Add(word[1], word[2]);
                break;
            case "tag":
                if (target != null)
                {
                    target.tag = word[2];
                }
                break;
            case "show":
            case "hide":
                if (target != null)
                {
                    // show switches the object on and hide switches it off.
                    target.SetActive(word[0] == "show");
                }
                break;
            case "set":
                // All words after the path are passed on, so a string[] member takes the whole
                // list and a Vector3 takes the first three.
                Set(word[1], word[2..]);
                break;
            case "click":
                // An optional fourth word is the argument for a method with one parameter.
                Click(word[1], word[2], word.Length > 3 ? word[3] : null);
                break;
            case "enter":
                Enter(word[1], word[2]);
                break;
            case "wait":
                // Counts frames as ceil(seconds / frame - 0.001). The 0.001 stops a quotient a
                // hair above a whole number from adding a frame: wait 1 gives 30 frames, and wait
                // 0.05 gives ceil(1.5 - 0.001) = 2. Zero or a negative time runs none. The count
                // ignores Time.timeScale, so at a scale of 0.2, wait 6 runs 180 frames but scaled
                // time moves only 1.2 seconds.
                for (int i = (int)Math.Ceiling(float.Parse(word[1], CultureInfo.InvariantCulture) / frame - 0.001); i > 0; i--)
                {
                    Engine.RunFrame(frame);
                }
                break;
            case "list":
                List();
                break;
            default:
                Console.WriteLine("not found: command " + word[0]);
                break;
        }
    }

    static GameObject Find(string name)
    {
        // Takes the first object in scene order with exactly this name, active or not, so of two
        // objects with the same name the earlier added one wins.
        GameObject found = Engine.objects.Find(o => o.name == name);
        if (found == null)
        {
            Console.WriteLine("not found: object " + name);
        }
        return found;
    }

    /// <summary>
    /// Adds the component and, as the editor's wiring would, a blank placeholder in each of its
    /// empty public fields of an object, component or material type.
    /// </summary>
    static void Add(string componentName, string objectName)
    {
        // Matches the simple class name among Component subclasses in the assembly that defines
        // GameObject; the first match in GetTypes order is used.
        Type type = Array.Find(typeof(GameObject).Assembly.GetTypes(), t => t.Name == componentName && typeof(Component).IsAssignableFrom(t));
        if (type == null)
        {
            Console.WriteLine("not found: component " + componentName);
            return;
        }
        // Puts the component on an existing object of that name if there is one, otherwise on a
        // new active object.
        Component component = (Engine.objects.Find(o => o.name == objectName) ?? new GameObject(objectName)).AddComponent(type);
        // Only public instance fields are filled. Value-type fields are never null, and fields set
        // by initialisers keep their values.
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(component) == null)
            {
                // The placeholder is named object.field. For example, flyupheli added to Pad gets
                // StillHeli as an inactive object named Pad.StillHeli.
                field.SetValue(component, Placeholder(field.FieldType, objectName + "." + field.Name));
            }
        }
    }

    /// <summary>
    /// The types that Placeholder can fill: GameObject, Material and any Component.
    /// </summary>
    static bool Wired(Type type)
    {
        return type == typeof(GameObject) || type == typeof(Material) || typeof(Component).IsAssignableFrom(type);
    }

    static object Placeholder(Type type, string name)
    {
        // An array of fillable elements gets 30 entries, each filled the same way and named
        // name[0] to name[29].
        if (type.IsArray && Wired(type.GetElementType()))
        {
            Array array = Array.CreateInstance(type.GetElementType(), 30);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(Placeholder(type.GetElementType(), name + "[" + i + "]"), i);
            }
            return array;
        }
        if (type == typeof(GameObject))
        {
            GameObject placeholder = new GameObject(name);
            // Placeholder objects start switched off, so List and FindGameObjectsWithTag skip them
            // until a show command.
            placeholder.SetActive(false);
            return placeholder;
        }
        if (type == typeof(Material))
        {
            return new Material { name = name };
        }
        // A component placeholder gets its own active object named after the field, and its own
        // fields are left unfilled. Any other type, such as string, stays null.
        return Wired(type) ? new GameObject(name).AddComponent(type) : null;
    }

    /// <summary>
    /// Sets a public field or property of a component; the object's name is all before the last dot.
    /// </summary>
    static void Set(string path, string[] values)
    {
        // Splitting at the last dot lets object names contain dots: Car.Body.speed means member
        // speed on object Car.Body. With no dot, or only a leading one, nothing is looked up and
        // the command prints nothing.
        int dot = path.LastIndexOf('.');
        GameObject target = dot > 0 ? Find(path.Substring(0, dot)) : null;
        string member = path.Substring(dot + 1);
        if (target == null)
        {
            return;
        }
        foreach (Component component in target.GetComponents<Component>())
        {
            // Static members count as well, so set Menu.CheckStage 3 reaches MenuManager's static
            // field through any object that has a MenuManager.
            FieldInfo field = component.GetType().GetField(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            PropertyInfo property = component.GetType().GetProperty(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            // A field is chosen over a property, and read-only properties are passed over.
            // Components are tried in the order they were added, Transform first, so set
            // Car.position 1 2 3 sets the Transform's position.
            Type type = field != null ? field.FieldType : property != null && property.CanWrite ? property.PropertyType : null;
            if (type != null)
            {
                // Any other type gets the first word converted by Convert.ChangeType, so "true"
                // becomes a bool and "0.5" a float.
                object value = type == typeof(string[]) ? values
                    : type == typeof(Vector3) ? new Vector3(float.Parse(values[0], CultureInfo.InvariantCulture), float.Parse(values[1], CultureInfo.InvariantCulture), float.Parse(values[2], CultureInfo.InvariantCulture))
                    : Convert.ChangeType(values[0], type, CultureInfo.InvariantCulture);
                if (field != null)
                {
                    field.SetValue(component, value);
                }
                else
                {
                    property.SetValue(component, value);
                }
                return;
            }
        }
        // Printed only when no component of the object has a writable member of that name.
        Console.WriteLine("not found: member " + path);
    }

    /// <summary>
    /// A UI button's click: the public method runs inside a frame.
    /// </summary>
    static void Click(string objectName, string method, string argument)
    {
        GameObject target = Find(objectName);
        // When the object is not found the loop gets an empty array; Find has already printed why.
        foreach (MonoBehaviour script in target == null ? new MonoBehaviour[0] : target.GetComponents<MonoBehaviour>())
        {
            // Only public instance methods are found, and the first script in component order that
            // has the method takes the click.
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
            if (info != null)
            {
                ParameterInfo[] parameters = info.GetParameters();
                // A method with parameters gets a single argument, converted to its first
                // parameter's type.
                object[] args = parameters.Length == 0 ? null : new object[] { Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
                // The call is the input step of one frame: after pending Awake and Start, before
                // Update and due timers, with time advanced by one scaled frame.
                Engine.RunFrame(frame, () =>
                {
                    try
                    {
                        info.Invoke(script, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        // An exception thrown inside the method is printed with its own message,
                        // and the rest of the frame still runs.
                        Console.WriteLine("exception in " + method + ": " + e.InnerException.Message);
                    }
                });
                return;
            }
        }
        if (target != null)
        {
            // Printed only when the object exists, since Find reports a missing object itself.
            Console.WriteLine("not found: method " + method + " on " + objectName);
        }
    }

    /// <summary>
    /// A trigger contact inside a frame, between two active objects.
    /// </summary>
    static void Enter(string firstName, string secondName)
    {
        GameObject first = Find(firstName), second = Find(secondName);
        if (first == null || second == null)
        {
            return;
        }
        // OnTriggerEnter receives the other side's Collider, so each object gets one if it has
        // none, and keeps it afterwards.
        Collider firstCollider = first.GetComponent<Collider>() ?? first.AddComponent<Collider>();
        Collider secondCollider = second.GetComponent<Collider>() ?? second.AddComponent<Collider>();
        Engine.RunFrame(frame, () =>
        {
            // Checked inside the frame, after Awake and Start have run, so it sees the objects as
            // they are at the moment of contact. When both are off, the first is named.
            if (!first.activeSelf || !second.activeSelf)
            {
                Console.WriteLine("no contact: " + (first.activeSelf ? secondName : firstName) + " is switched off");
                return;
            }
            // Each side's scripts get the other's collider, the first object's scripts first;
            // enter Car Pad lets flyupheli on Pad read Car's tag through that collider.
            first.SendMessage("OnTriggerEnter", secondCollider);
            second.SendMessage("OnTriggerEnter", firstCollider);
        });
    }

    static void List()
    {
        // Objects that are switched off, including fresh placeholders, are left out.
        foreach (GameObject o in Engine.objects)
        {
            if (o.activeSelf)
            {
                string line = "  " + o.name + " [" + o.tag + "] at " + o.transform.position + " turned " + o.transform.eulerAngles;
                foreach (Component c in o.GetComponents<Component>())
                {
                    // Transform is skipped because its position and angles are already on the
                    // line.
                    if (!(c is Transform))
                    {
                        line += "; " + c.GetType().Name + (c is Text ? " \"" + ((Text)c).text + "\"" : "") + (c is Slider ? " " + ((Slider)c).value : "")
                            + (c is AudioSource ? " volume " + ((AudioSource)c).volume : "") + (c is Rigidbody && ((Rigidbody)c).isKinematic ? " kinematic" : "")
                            + (c is Behaviour && !((Behaviour)c).enabled ? " disabled" : "");
                    }
                }
                Console.WriteLine(line);
            }
        }
        // Ends with the global state, then one line for each PlayerPrefs entry.
        Console.WriteLine("  timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name));
        foreach (var entry in PlayerPrefs.Entries())
        {
            Console.WriteLine("  " + entry.Key + " = " + entry.Value);
        }
    }
}
