using System;

namespace Calrevo.Controls
{
    // Attributes that expose the classes of a script assembly (Interfaces.dll) to the script
    // editor. VSScriptLibrary reads them by reflection to build the explorer tree, the variables
    // and the functions with their parameters.

    /// <summary>
    /// Kind of a script element. The default value (VSGlobalObjetClass) marks a global class whose
    /// properties are script variables and whose methods are script functions.
    /// </summary>
    public enum eVSScriptElement
    {
        VSGlobalObjetClass = 0,
        VSTYPE_DONNEE,
        ePropertyLib,
        USED_IN,
        eMethod,
        Node
    }

    /// <summary>
    /// Script types given as the int argument of VSScriptAttr; eArray (0) stands for every type.
    /// Tache's eight class attributes name the types 1-7 and 14, where Variables and Fonctions
    /// offer the current task too.
    /// </summary>
    public enum eStyleElement
    {
        eArray = 0,
        eRead = 1,
        eLocalise = 2,
        eName = 3,
        eOrderConstructeur = 4,
        eOrderPropriete = 5,
        eOrderMethode = 6,
        eVisibility = 7,
        eVisuSimple = 14
    }

    /// <summary>
    /// Array length given to VSScriptArrayAttr; vssAll is an array of any length.
    /// </summary>
    public enum eVSScriptSerializable
    {
        vssAll = 0
    }

    /// <summary>
    /// Element kind and script type (0 = every type) of a class or member; Simplifier asks for the
    /// simplified view of a class.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VSScriptAttr : Attribute
    {
        public eVSScriptElement Element { get; private set; }
        public int ScriptType { get; private set; }
        public bool Visible { get; private set; }
        public bool Simplifier { get; private set; }

        public VSScriptAttr(eVSScriptElement p_Element, int p_ScriptType = 0, bool p_Visible = true, bool p_Simplifier = false)
        {
            Element = p_Element;
            ScriptType = p_ScriptType;
            Visible = p_Visible;
            Simplifier = p_Simplifier;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptLocalisationAttr : Attribute
    {
        public string Code_Localisation { get; private set; }
        public string Texte_Localisation { get; private set; }

        public VSScriptLocalisationAttr(string p_Code, string p_Texte)
        {
            Code_Localisation = p_Code;
            Texte_Localisation = p_Texte;
        }
    }

    /// <summary>
    /// The member is shown only when the editor's filter Field holds Value; several values of one
    /// field are alternatives.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VSScriptFilterAttr : Attribute
    {
        public string Field { get; private set; }
        public object Value { get; private set; }

        public VSScriptFilterAttr(string p_Field, object p_Value)
        {
            Field = p_Field;
            Value = p_Value;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptParentNodeAttr : Attribute
    {
        public string Node { get; private set; }

        public VSScriptParentNodeAttr(string p_Node)
        {
            Node = p_Node;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptVisuSimpleAttr : Attribute
    {
        public bool Simple { get; private set; }

        public VSScriptVisuSimpleAttr(bool p_Simple)
        {
            Simple = p_Simple;
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VSScriptParamAttr : Attribute
    {
        public int IdParam { get; private set; }
        public string Name { get; private set; }
        public bool Optional { get; private set; }
        public string DefaultValue { get; private set; }

        public VSScriptParamAttr(int p_IdParam, string p_Name, bool p_Optional = false, string p_DefaultValue = "")
        {
            IdParam = p_IdParam;
            Name = p_Name;
            Optional = p_Optional;
            DefaultValue = p_DefaultValue;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptArrayAttr : Attribute
    {
        public int Length { get; private set; }

        public VSScriptArrayAttr(int p_Length)
        {
            Length = p_Length;
        }

        public VSScriptArrayAttr(eVSScriptSerializable p_Length) : this((int)p_Length)
        {
        }
    }

    /// <summary>
    /// A tree node of a class: ParentNode is empty for a root node; members join it through
    /// VSScriptParentNodeAttr(Node).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VSScriptNodeAttr : Attribute
    {
        public string ParentNode { get; private set; }
        public string Node { get; private set; }
        public string NodeName { get; private set; }
        public int Order { get; private set; }
        public bool Simplifier { get; private set; }
        public string Code_Localisation { get; private set; }

        public VSScriptNodeAttr(string p_ParentNode, string p_Node, string p_NodeName, int p_Order, bool p_Simplifier, string p_Code_Localisation)
        {
            ParentNode = p_ParentNode;
            Node = p_Node;
            NodeName = p_NodeName;
            Order = p_Order;
            Simplifier = p_Simplifier;
            Code_Localisation = p_Code_Localisation;
        }
    }

    /// <summary>
    /// A parameter filled by the precompiler with its own name and not shown in the template.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VSScriptParamHiddenAttr : Attribute
    {
        public int IdParam { get; private set; }
        public string Name { get; private set; }

        public VSScriptParamHiddenAttr(int p_IdParam, string p_Name)
        {
            IdParam = p_IdParam;
            Name = p_Name;
        }
    }

    /// <summary>
    /// A class whose object the precompiler puts before parameter IdParam, in ParamOrder.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VSScriptParamClassAttr : Attribute
    {
        public int IdParam { get; private set; }
        public int ParamOrder { get; private set; }
        public string ClassName { get; private set; }

        public VSScriptParamClassAttr(int p_IdParam, int p_ParamOrder, string p_ClassName)
        {
            IdParam = p_IdParam;
            ParamOrder = p_ParamOrder;
            ClassName = p_ClassName;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptOrderAttr : Attribute
    {
        public int Order { get; private set; }

        public VSScriptOrderAttr(int p_Order)
        {
            Order = p_Order;
        }
    }

    /// <summary>
    /// Code inserted in the editor instead of the member's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptCodeAttr : Attribute
    {
        public string Code { get; private set; }

        public VSScriptCodeAttr(string p_Code)
        {
            Code = p_Code;
        }
    }

    /// <summary>
    /// Name under which a class is shown, instead of its type name.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptClassAttr : Attribute
    {
        public string ObjectName { get; private set; }

        public VSScriptClassAttr(string p_ObjectName)
        {
            ObjectName = p_ObjectName;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VSScriptDescriptionAttr : Attribute
    {
        public string Description { get; private set; }

        public VSScriptDescriptionAttr(string p_Description)
        {
            Description = p_Description;
        }
    }
}
