/*
 * Builds, by reflection over an assembly's classes and their custom attributes, the data a script
 * editor shows: a tree of data classes with their nodes, properties and methods, a flat list of
 * variables, and a list of functions with parameter templates. LoadAssembly hands each class to
 * f_LoadAssembly_Class. Depending on the element of the class's matching VSScriptAttr, that method
 * either builds a tree object, passing nodes, properties and methods down to f_LoadAssembly_Node,
 * f_LoadAssembly_Property and f_LoadAssembly_Method, or fills the variable and function lists. A
 * member is kept only if its VSScriptAttr carries the library's script type or 0, and, for tree
 * members, if its filter attributes match Filters, which must therefore be set before loading.
 * Once every class is read, f_ExpandLibrary copies the members of each referenced class under the
 * items that point to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Calrevo.Controls
{
    /// <summary>
    ///     Objet VSScriptLibrary
    /// </summary>
    public class VSScriptLibrary
    {
        #region Variables locales

        /// <summary>
        /// Top-level tree entries, one per class whose element is VSTYPE_DONNEE, each holding its
        /// nodes, properties and methods as SubItems; f_ExpandNode also looks sub-classes up here
        /// by name.
        /// </summary>
        private List<VSScriptObject> _Objects;
        private List<VSScriptVariable> _Variables;
        private List<VSScriptFunction> _Functions;

        /// <summary>
        /// Script type given at construction; a VSScriptAttr is honoured only when its ScriptType
        /// equals this value or is 0.
        /// </summary>
        private int _ScriptType;
        /// <summary>
        /// Field values compared with each VSScriptFilterAttr while properties and methods are
        /// loaded; changing it after LoadAssembly does not alter what was already loaded.
        /// </summary>
        private Dictionary<String, Object> _Filters;

        // Sub-class names currently being expanded along the current path.
        private HashSet<String> _ExpandingClasses = new HashSet<String>();

        #endregion

        #region Constructeur

        /// <summary>
        /// Creates an empty library; nothing is read until LoadAssembly is called.
        /// </summary>
        public VSScriptLibrary(int p_ScriptType)
        {
            _ScriptType = p_ScriptType;
            _Objects = new List<VSScriptObject>();
            _Variables = new List<VSScriptVariable>();
            _Functions = new List<VSScriptFunction>();
            _Filters = new Dictionary<String, Object>();
        }

        #endregion

        #region Propriétés publiques

        public List<VSScriptObject> Objects
        {
            get { return _Objects; }
            set { _Objects = value; }
        }

        public List<VSScriptVariable> Variables
        {
            get { return _Variables; }
            set { _Variables = value; }
        }

        public List<VSScriptFunction> Functions
        {
            get { return _Functions; }
            set { _Functions = value; }
        }

        public Dictionary<String, Object> Filters
        {
            get { return _Filters; }
            set { _Filters = value; }
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        ///     Charger une assembly pour récupérer les attribut pour la construction de l'arborescence et de la liste des fonctions
        /// </summary>
        /// <param name="p_asy"></param>
        public void LoadAssembly(Assembly p_asy)
        {
            Type[] w_types = null;

            // If any type of the assembly cannot be loaded, GetTypes throws and the whole assembly
            // is skipped, leaving the library as it was.
            try
            {
                w_types = p_asy.GetTypes();
            }
            catch (Exception)
            {
                return;
            }

            // Classes are read in the order GetTypes returns them, which also sets the order of
            // Objects and Functions; interfaces, structs and enums are passed over.
            foreach (Type w_type in w_types)
            {
                if (w_type.IsClass)
                {
                    f_LoadAssembly_Class(w_type);
                }
            }

            // Expansion runs only after every class is read, since a member may refer to a class
            // that comes later in the assembly; on a second LoadAssembly it runs over all classes
            // loaded so far, and items already filled keep their members.
            f_ExpandLibrary();
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        ///     Charger les attributs des classes
        /// </summary>
        /// <param name="p_type_asy"></param>
        private void f_LoadAssembly_Class(Type p_type_asy)
        {
            // Gathers the class attributes in one pass, then acts on the element of the matching
            // VSScriptAttr: VSTYPE_DONNEE makes a tree object, the enum's zero value turns the
            // public properties into variables and the public methods into functions, and any
            // other element leaves the class out.
            object[] w_attrs;

            VSScriptAttr w_attr = null;
            VSScriptCodeAttr w_cdeAttr = null;
            VSScriptClassAttr w_classAttr = null;

            VSScriptObject w_object;

            PropertyInfo[] w_properties;
            MethodInfo[] w_meths;

            VSScriptNodeAttr w_nodeAttr;
            // Every VSScriptNodeAttr on the class is kept, because nodes form a tree through their
            // ParentNode codes and can only be linked once all of them are known.
            List<VSScriptNodeAttr> w_list_Nodes = new List<VSScriptNodeAttr>();

            VSScriptLocalisationAttr w_locAttr = null;

            // A failure while reading the attributes skips the class without any error.
            try
            {
                w_attrs = p_type_asy.GetCustomAttributes(true);
            }
            catch (Exception)
            {
                return;
            }

            for (int i = 0; i < w_attrs.Length; i++)
            {
                // Only the first VSScriptAttr of the right script type is kept; a mismatched one
                // is discarded, so a later one can still be taken. For the other attribute kinds,
                // the last one read wins.
                if (w_attr == null && w_attrs[i].GetType() == typeof(VSScriptAttr))
                {
                    w_attr = (VSScriptAttr)w_attrs[i];

                    if (w_attr.ScriptType != _ScriptType && w_attr.ScriptType != 0)
                    {
                        w_attr = null;
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptClassAttr))
                {
                    w_classAttr = (VSScriptClassAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptNodeAttr))
                {
                    w_nodeAttr = (VSScriptNodeAttr)w_attrs[i];
                    w_list_Nodes.Add(w_nodeAttr);
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptLocalisationAttr))
                {
                    w_locAttr = (VSScriptLocalisationAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptCodeAttr))
                {
                    w_cdeAttr = (VSScriptCodeAttr)w_attrs[i];
                }
            }

            // A class without a matching VSScriptAttr adds nothing.
            if (w_attr == null)
            {
                return;
            }

            switch (w_attr.Element)
            {
                case eVSScriptElement.VSTYPE_DONNEE:

                    // The ObjectName of VSScriptClassAttr replaces the type name; this is the name
                    // that f_ExpandNode compares with the type names stored in SubClassName.
                    if (w_classAttr != null)
                    {
                        w_object = new VSScriptObject(w_classAttr.ObjectName);
                    }
                    else
                    {
                        w_object = new VSScriptObject(p_type_asy.Name);
                    }

                    w_object.Element = eVSScriptElement.VSTYPE_DONNEE;

                    w_object.Visible = w_attr.Visible;

                    if (w_locAttr != null)
                    {
                        w_object.Code_Localisation = w_locAttr.Code_Localisation;
                        w_object.Description = w_locAttr.Texte_Localisation;
                    }

                    if (w_cdeAttr != null)
                    {
                        w_object.Code_Remplacement = w_cdeAttr.Code;
                    }

                    _Objects.Add(w_object);

                    w_properties = p_type_asy.GetProperties();
                    w_meths = p_type_asy.GetMethods();

                    // Only root nodes, whose ParentNode is the empty string, are started here;
                    // f_LoadAssembly_Node reaches deeper nodes through their parent codes.
                    foreach (VSScriptNodeAttr w_n in w_list_Nodes.Where(a => a.ParentNode == String.Empty))
                    {
                        f_LoadAssembly_Node(w_n, w_list_Nodes, w_properties, w_meths, w_object.SubItems, w_attr.Simplifier);
                    }

                    // With an empty parent code, only properties and methods without a
                    // VSScriptParentNodeAttr land directly under the class. SubItems thus holds
                    // the nodes first, then the properties, then the methods.
                    foreach (PropertyInfo w_prop in w_properties)
                    {
                        f_LoadAssembly_Property(w_prop, w_object.SubItems, String.Empty, w_attr.Simplifier);
                    }

                    foreach (MethodInfo w_meth in w_meths)
                    {
                        f_LoadAssembly_Method(w_meth, w_object.SubItems, String.Empty, w_attr.Simplifier);
                    }

                    break;

                // Classes marked with the enum's zero value are not shown as tree objects; their
                // properties feed the variable list and their methods the function list.
                case default(eVSScriptElement):

                    w_properties = p_type_asy.GetProperties();
                    foreach (PropertyInfo w_prop in w_properties)
                    {
                        f_LoadAssembly_Variable(w_prop);
                    }

                    w_meths = p_type_asy.GetMethods();
                    foreach (MethodInfo w_meth in w_meths)
                    {
                        f_LoadAssembly_Function(w_meth);
                    }

                    break;
            }
        }

        /// <summary>
        ///     Charger les attributs des noeuds
        /// </summary>
        /// <param name="p_NodeAttr"></param>
        /// <param name="p_properties"></param>
        private void f_LoadAssembly_Node(VSScriptNodeAttr p_NodeAttr, List<VSScriptNodeAttr> p_list_Nodes, PropertyInfo[] p_properties, MethodInfo[] p_Meths, List<VSScriptObject> p_list_Items
                                         , bool VisuSimplifier)
        {
            // Builds one node with everything under it: child nodes whose ParentNode equals this
            // node's code, then the properties and methods whose VSScriptParentNodeAttr names it.
            // The class's full member arrays are scanned again for each node.
            VSScriptObject w_object = new VSScriptObject(p_NodeAttr.NodeName);

            w_object.Element = eVSScriptElement.Node;

            w_object.Order = p_NodeAttr.Order;
            // A node flagged Simplifier is hidden only when the owning class asks for the
            // simplified view. It is still built and kept, unlike members flagged by
            // VSScriptVisuSimpleAttr, which are dropped.
            w_object.Visible = !(p_NodeAttr.Simplifier && VisuSimplifier);

            // Description and localisation code are set only when a localisation code is given,
            // and the description is then the node name itself; otherwise Description stays empty.
            if (!String.IsNullOrWhiteSpace(p_NodeAttr.Code_Localisation))
            {
                w_object.Description = p_NodeAttr.NodeName;
                w_object.Code_Localisation = p_NodeAttr.Code_Localisation;
            }

            foreach (VSScriptNodeAttr w_node in p_list_Nodes.Where(a => a.ParentNode == p_NodeAttr.Node))
            {
                f_LoadAssembly_Node(w_node, p_list_Nodes, p_properties, p_Meths, w_object.SubItems, VisuSimplifier);
            }

            foreach (PropertyInfo w_prop in p_properties)
            {
                f_LoadAssembly_Property(w_prop, w_object.SubItems, p_NodeAttr.Node, VisuSimplifier);
            }

            foreach (MethodInfo w_meth in p_Meths)
            {
                f_LoadAssembly_Method(w_meth, w_object.SubItems, p_NodeAttr.Node, VisuSimplifier);
            }

            // Empty nodes are dropped after their children were tried, so a node whose child nodes
            // all came out empty disappears too. Example: node G with only a child node H and no
            // members; H gets no items and is dropped, so G has none and is dropped as well.
            if (w_object.SubItems.Count > 0)
            {
                p_list_Items.Add(w_object);
            }
        }

        /// <summary>
        ///     Charger les attributs des propriétés
        /// </summary>
        /// <param name="p_prop"></param>
        /// <param name="p_list_Items">Membres de la classe ou du noeud</param>
        /// <param name="p_ParentNode">Code du noeud parent associé. Le paramètre sera vide si l'élément n'appartient à aucun noeud</param>
        private void f_LoadAssembly_Property(PropertyInfo p_prop, List<VSScriptObject> p_list_Items, String p_ParentNode, bool p_blnSimplifier)
        {
            // Adds one property to p_list_Items only if it passes four checks in turn: a
            // VSScriptAttr of the right script type, placement under the node being loaded, all
            // filters met, and an element handled below. Failing any check returns without adding
            // anything.
            object[] w_attrs = null;

            VSScriptAttr w_attr = null;
            VSScriptParentNodeAttr w_parentAttr = null;
            VSScriptArrayAttr w_arrayAttr = null;
            VSScriptFilterAttr w_filterAttr = null;
            VSScriptOrderAttr w_orderAttr = null;
            VSScriptVisuSimpleAttr w_VisuSimpleAttr = null;

            VSScriptObject w_object;

            VSScriptCodeAttr w_cdeAttr = null;
            VSScriptLocalisationAttr w_locAttr = null;

            // One entry per filtered field, set to true once any VSScriptFilterAttr on that field
            // matches: filters on the same field act as OR, different fields as AND. Example:
            // filters Mode=1, Mode=2 and Lang="FR" with Filters {Mode:2, Lang:"FR"} give
            // {Mode:true, Lang:true} and the property is kept; without Lang in Filters it is
            // dropped.
            Dictionary<string, bool> w_dict_Filters = new Dictionary<string, bool>();

            try
            {
                w_attrs = p_prop.GetCustomAttributes(true);
            }
            catch (Exception)
            {
                return;
            }

            for (int i = 0; i < w_attrs.Length; i++)
            {
                if (w_attr == null && w_attrs[i].GetType() == typeof(VSScriptAttr))
                {
                    w_attr = (VSScriptAttr)w_attrs[i];

                    if (w_attr.ScriptType != _ScriptType && w_attr.ScriptType != 0)
                    {
                        w_attr = null;
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptParentNodeAttr))
                {
                    w_parentAttr = (VSScriptParentNodeAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptArrayAttr))
                {
                    w_arrayAttr = (VSScriptArrayAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptFilterAttr))
                {
                    w_filterAttr = (VSScriptFilterAttr)w_attrs[i];
                    if (!w_dict_Filters.ContainsKey(w_filterAttr.Field))
                    {
                        w_dict_Filters.Add(w_filterAttr.Field, false);
                    }
                    // The stored value's Equals decides, so the value must match in type as well
                    // as in value; a field absent from Filters leaves its entry false.
                    if (_Filters.ContainsKey(w_filterAttr.Field)
                        && _Filters[w_filterAttr.Field].Equals(w_filterAttr.Value))
                    {
                        w_dict_Filters[w_filterAttr.Field] = true;
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptOrderAttr))
                {
                    w_orderAttr = (VSScriptOrderAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptVisuSimpleAttr))
                {
                    w_VisuSimpleAttr = (VSScriptVisuSimpleAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptLocalisationAttr))
                {
                    w_locAttr = (VSScriptLocalisationAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptCodeAttr))
                {
                    w_cdeAttr = (VSScriptCodeAttr)w_attrs[i];
                }
            }

            if (w_attr == null)
            {
                return;
            }

            // Without a VSScriptParentNodeAttr, the property is accepted only at class level,
            // where p_ParentNode is empty; with one, it is accepted only under the node whose code
            // it names. Example: a property tagged with node "N1" is skipped by the class-level
            // pass and added when f_LoadAssembly_Node runs for "N1".
            if (w_parentAttr == null)
            {
                if (p_ParentNode != String.Empty)
                {
                    return;
                }
            }
            else if (p_ParentNode != w_parentAttr.Node)
            {
                return;
            }

            // A property with no filter attribute passes this check.
            foreach (bool w_blnStatus in w_dict_Filters.Values)
            {
                if (!w_blnStatus)
                {
                    return;
                }
            }

            switch (w_attr.Element)
            {
                // The ePropertyLib and USED_IN branches build the same item; they differ only in
                // the element copied into it.
                case eVSScriptElement.ePropertyLib:

                    w_object = new VSScriptObject(p_prop.Name);
                    w_object.Element = w_attr.Element;
                    w_object.Visible = w_attr.Visible;

                    if (w_locAttr != null)
                    {
                        w_object.Description = w_locAttr.Texte_Localisation;
                        w_object.Code_Localisation = w_locAttr.Code_Localisation;
                    }

                    if (w_cdeAttr != null)
                    {
                        w_object.Code_Remplacement = w_cdeAttr.Code;
                    }

                    break;

                case eVSScriptElement.USED_IN:

                    w_object = new VSScriptObject(p_prop.Name);
                    w_object.Element = w_attr.Element;
                    w_object.Visible = w_attr.Visible;

                    if (w_locAttr != null)
                    {
                        w_object.Description = w_locAttr.Texte_Localisation;
                        w_object.Code_Localisation = w_locAttr.Code_Localisation;
                    }

                    if (w_cdeAttr != null)
                    {
                        w_object.Code_Remplacement = w_cdeAttr.Code;
                    }

                    break;

                // eMethod marks a member leading to another class: SubClassName records that class
                // so that f_ExpandNode can copy its members under this item.
                case eVSScriptElement.eMethod:

                    w_object = new VSScriptObject(p_prop.Name);
                    w_object.Element = w_attr.Element;
                    w_object.Visible = w_attr.Visible;

                    if (w_locAttr != null)
                    {
                        w_object.Description = w_locAttr.Texte_Localisation;
                        w_object.Code_Localisation = w_locAttr.Code_Localisation;
                    }

                    if (w_cdeAttr != null)
                    {
                        w_object.Code_Remplacement = w_cdeAttr.Code;
                    }

                    // For a type whose name starts with "List", the first generic argument is
                    // used, e.g. List<Client> gives "Client"; if that type has no generic
                    // argument, SubClassName stays empty. Any other type gives its own name.
                    if (p_prop.PropertyType.Name.StartsWith("List"))
                    {
                        Type[] w_typeLists = p_prop.PropertyType.GetGenericArguments();
                        foreach (Type w_type in w_typeLists)
                        {
                            w_object.SubClassName = w_type.Name;
                            break;
                        }
                    }
                    else
                    {
                        w_object.SubClassName = p_prop.PropertyType.Name;
                    }
                    break;

                // Any other element leaves the property out.
                default:
                    return;
            }

            // Without these attributes, ArrayLength stays at -1 and Order at 0, the defaults set
            // by VSScriptObject.
            if (w_arrayAttr != null)
            {
                w_object.ArrayLength = w_arrayAttr.Length;
            }

            if (w_orderAttr != null)
            {
                w_object.Order = w_orderAttr.Order;
            }

            // Checked last, after the item is built: in the simplified view, a member flagged
            // Simple is left out altogether rather than hidden.
            if (w_VisuSimpleAttr != null && w_VisuSimpleAttr.Simple && p_blnSimplifier)
            {
                return;
            }

            p_list_Items.Add(w_object);
        }

        /// <summary>
        ///     Charger les attripbit des méthodes
        /// </summary>
        /// <param name="p_Meth"></param>
        /// <param name="p_list_Items"></param>
        /// <param name="p_ParentNode"></param>
        private void f_LoadAssembly_Method(MethodInfo p_Meth, List<VSScriptObject> p_list_Items, String p_ParentNode, bool p_blnSimplifier)
        {
            // Applies the same checks as f_LoadAssembly_Property to a method. The text comes from
            // VSScriptDescriptionAttr instead of a localisation attribute, and only eMethod and
            // USED_IN produce an item. Property accessors and inherited public methods reach here
            // too, but they count only if they carry a matching VSScriptAttr.
            object[] w_attrs = null;

            VSScriptAttr w_attr = null;
            VSScriptParentNodeAttr w_parentAttr = null;
            VSScriptArrayAttr w_arrayAttr = null;
            VSScriptFilterAttr w_filterAttr = null;
            VSScriptOrderAttr w_orderAttr = null;
            VSScriptVisuSimpleAttr w_VisuSimpleAttr = null;
            VSScriptDescriptionAttr w_DescAttr = null;

            VSScriptObject w_object;

            VSScriptCodeAttr w_cdeAttr = null;

            Dictionary<string, bool> w_dict_Filters = new Dictionary<string, bool>();

            try
            {
                w_attrs = p_Meth.GetCustomAttributes(true);
            }
            catch (Exception)
            {
                return;
            }

            for (int i = 0; i < w_attrs.Length; i++)
            {
                if (w_attr == null && w_attrs[i].GetType() == typeof(VSScriptAttr))
                {
                    w_attr = (VSScriptAttr)w_attrs[i];

                    if (w_attr.ScriptType != _ScriptType && w_attr.ScriptType != 0)
                    {
                        w_attr = null;
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptParentNodeAttr))
                {
                    w_parentAttr = (VSScriptParentNodeAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptArrayAttr))
                {
                    w_arrayAttr = (VSScriptArrayAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptFilterAttr))
                {
                    w_filterAttr = (VSScriptFilterAttr)w_attrs[i];
                    if (!w_dict_Filters.ContainsKey(w_filterAttr.Field))
                    {
                        w_dict_Filters.Add(w_filterAttr.Field, false);
                    }
                    if (_Filters.ContainsKey(w_filterAttr.Field)
                        && _Filters[w_filterAttr.Field].Equals(w_filterAttr.Value))
                    {
                        w_dict_Filters[w_filterAttr.Field] = true;
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptOrderAttr))
                {
                    w_orderAttr = (VSScriptOrderAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptVisuSimpleAttr))
                {
                    w_VisuSimpleAttr = (VSScriptVisuSimpleAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptDescriptionAttr))
                {
                    w_DescAttr = (VSScriptDescriptionAttr)w_attrs[i];
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptCodeAttr))
                {
                    w_cdeAttr = (VSScriptCodeAttr)w_attrs[i];
                }
            }

            if (w_attr == null)
            {
                return;
            }

            if (w_parentAttr == null)
            {
                if (p_ParentNode != String.Empty)
                {
                    return;
                }
            }
            else if (p_ParentNode != w_parentAttr.Node)
            {
                return;
            }

            foreach (bool w_blnStatus in w_dict_Filters.Values)
            {
                if (!w_blnStatus)
                {
                    return;
                }
            }

            switch (w_attr.Element)
            {
                case eVSScriptElement.eMethod:

                    w_object = new VSScriptObject(p_Meth.Name);
                    w_object.Element = w_attr.Element;
                    w_object.Visible = w_attr.Visible;
                    // The return type names the sub-class as it is; unlike for properties, a List
                    // return type is not unwrapped, so SubClassName becomes its generic type name
                    // such as "List`1".
                    w_object.SubClassName = p_Meth.ReturnType.Name;

                    if (w_DescAttr != null)
                    {
                        w_object.Description = w_DescAttr.Description;
                    }

                    if (w_cdeAttr != null)
                    {
                        w_object.Code_Remplacement = w_cdeAttr.Code;
                    }

                    break;

                case eVSScriptElement.USED_IN:

                    w_object = new VSScriptObject(p_Meth.Name);
                    w_object.Element = w_attr.Element;
                    w_object.Visible = w_attr.Visible;

                    if (w_DescAttr != null)
                    {
                        w_object.Description = w_DescAttr.Description;
                    }

                    if (w_cdeAttr != null)
                    {
                        w_object.Code_Remplacement = w_cdeAttr.Code;
                    }

                    break;

                default:
                    return;
            }

            if (w_arrayAttr != null)
            {
                w_object.ArrayLength = w_arrayAttr.Length;
            }

            if (w_orderAttr != null)
            {
                w_object.Order = w_orderAttr.Order;
            }

            // As for properties, a Simple member is dropped in the simplified view.
            if (w_VisuSimpleAttr != null && w_VisuSimpleAttr.Simple && p_blnSimplifier)
            {
                return;
            }

            p_list_Items.Add(w_object);
        }

        /// <summary>
        ///     Charger les attributs de la variable
        /// </summary>
        /// <param name="p_prop"></param>
        private void f_LoadAssembly_Variable(PropertyInfo p_prop)
        {
            // Turns one public property of a variables class into a variable; only its name and
            // the visibility from VSScriptAttr are kept, and the attribute's element is not
            // checked.
            object[] w_attrs;

            VSScriptAttr w_attr = null;

            try
            {
                w_attrs = p_prop.GetCustomAttributes(true);
            }
            catch (Exception)
            {
                return;
            }

            for (int i = 0; i < w_attrs.Length; i++)
            {
                if (w_attr == null && w_attrs[i].GetType() == typeof(VSScriptAttr))
                {
                    w_attr = (VSScriptAttr)w_attrs[i];

                    if (w_attr.ScriptType != _ScriptType && w_attr.ScriptType != 0)
                    {
                        w_attr = null;
                    }
                }
            }

            if (w_attr == null)
            {
                return;
            }

            VSScriptVariable w_variable = new VSScriptVariable(p_prop.Name);
            w_variable.Visible = w_attr.Visible;

            _Variables.Add(w_variable);
        }

        /// <summary>
        ///     Charger les attributs des fonctions
        /// </summary>
        /// <param name="p_method"></param>
        private void f_LoadAssembly_Function(MethodInfo p_method)
        {
            // Turns one public method into a function. Its parameters come from VSScriptParamAttr
            // and VSScriptParamHiddenAttr keyed by IdParam, their accepted classes from
            // VSScriptParamClassAttr, and its template lists the visible parameter names.
            object[] w_attrs = null;

            VSScriptAttr w_attr = null;
            VSScriptParamAttr w_paramAttr = null;
            VSScriptParamHiddenAttr w_hiddenAttr = null;
            VSScriptParamClassAttr w_classAttr = null;

            VSScriptFunction w_function = null;
            VSScriptParam w_param = null;

            // Sorted by IdParam, so parameter order follows the ids and not the order in which the
            // attributes are read; the precompiler matches arguments to parameters by this order.
            SortedDictionary<int, VSScriptParam> w_dictParams = new SortedDictionary<int, VSScriptParam>();
            List<VSScriptParamClassAttr> w_list_ClassAttr = new List<VSScriptParamClassAttr>();

            try
            {
                w_attrs = p_method.GetCustomAttributes(true);
            }
            catch (Exception)
            {
                return;
            }

            for (int i = 0; i < w_attrs.Length; i++)
            {
                if (w_attr == null && w_attrs[i].GetType() == typeof(VSScriptAttr))
                {
                    w_attr = (VSScriptAttr)w_attrs[i];

                    if (w_attr.ScriptType != _ScriptType && w_attr.ScriptType != 0)
                    {
                        w_attr = null;
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptParamAttr))
                {
                    w_paramAttr = (VSScriptParamAttr)w_attrs[i];
                    // The first attribute read for an IdParam wins; later ones with the same id,
                    // visible or hidden, are ignored.
                    if (!w_dictParams.ContainsKey(w_paramAttr.IdParam))
                    {
                        w_param = new VSScriptParam(w_paramAttr.Name);
                        w_param.Optional = w_paramAttr.Optional;
                        w_param.DefaultValue = w_paramAttr.DefaultValue;
                        w_dictParams.Add(w_paramAttr.IdParam, w_param);
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptParamHiddenAttr))
                {
                    w_hiddenAttr = (VSScriptParamHiddenAttr)w_attrs[i];
                    if (!w_dictParams.ContainsKey(w_hiddenAttr.IdParam))
                    {
                        // A hidden parameter is left out of the template and is always optional,
                        // with its own name as default value, so the precompiler inserts that name
                        // when the argument is missing.
                        w_param = new VSScriptParam(w_hiddenAttr.Name);
                        w_param.Visible = false;
                        w_param.Optional = true;
                        w_param.DefaultValue = w_hiddenAttr.Name;
                        w_dictParams.Add(w_hiddenAttr.IdParam, w_param);
                    }
                }
                else if (w_attrs[i].GetType() == typeof(VSScriptParamClassAttr))
                {
                    w_classAttr = (VSScriptParamClassAttr)w_attrs[i];
                    w_list_ClassAttr.Add(w_classAttr);
                }
            }

            if (w_attr == null)
            {
                return;
            }

            // Classes are attached after the loop so they find their parameter whatever order the
            // attributes came in. A class attribute whose IdParam has no parameter is dropped, and
            // two with the same ParamOrder on one parameter make SortedList.Add throw.
            foreach (VSScriptParamClassAttr w_param_class in w_list_ClassAttr)
            {
                if (w_dictParams.ContainsKey(w_param_class.IdParam))
                {
                    w_param = w_dictParams[w_param_class.IdParam];
                    w_param.Classes.Add(w_param_class.ParamOrder, w_param_class.ClassName);
                }
            }

            // Example: method Calc with visible parameters a (id 1) and b (id 2) plus a hidden one
            // (id 3) gives "Calc({a},{b})"; with no visible parameter it gives "Calc()".
            // Substring(1) cuts the leading comma.
            string w_strName = p_method.Name;
            string w_strParams = String.Empty;
            foreach (var kvp in w_dictParams.Where(a => a.Value.Visible == true))
            {
                w_strParams += ",{" + kvp.Value.Name + "}";
            }

            if (w_strParams != String.Empty)
            {
                w_strName = w_strName + "(" + w_strParams.Substring(1) + ")";
            }
            else
            {
                w_strName += "()";
            }

            // The function keeps the bare method name; each overload adds its own entry under the
            // same name.
            w_function = new VSScriptFunction(p_method.Name);
            w_function.Template = w_strName;
            w_function.Visible = w_attr.Visible;
            w_function.Params = w_dictParams;
            _Functions.Add(w_function);
        }

        /// <summary>
        /// Runs expansion for each data class; nested items are handled by the recursion between
        /// f_ExpandClass and f_ExpandNode.
        /// </summary>
        private void f_ExpandLibrary()
        {
            foreach (VSScriptObject w_class in _Objects.Where(a => a.Element == eVSScriptElement.VSTYPE_DONNEE))
            {
                f_ExpandClass(w_class);
            }
        }

        /// <summary>
        /// Node items are recursed into first, because eMethod items can sit at any node depth as
        /// well as directly under the class.
        /// </summary>
        private void f_ExpandClass(VSScriptObject p_node)
        {
            foreach (VSScriptObject w_node in p_node.SubItems.Where(a => a.Element == eVSScriptElement.Node))
            {
                f_ExpandClass(w_node);
            }

            f_ExpandNode(p_node.SubItems);
        }

        private void f_ExpandNode(List<VSScriptObject> p_list_items)
        {
            foreach (VSScriptObject w_item in p_list_items.Where(a => a.Element == eVSScriptElement.eMethod))
            {
                // Sub-classes are resolved by name against all loaded classes; the first match
                // wins and unknown names are left unexpanded. Items already expanded, or whose
                // class is already being expanded along the current path, are left as they are.
                VSScriptObject w_class = _Objects.FirstOrDefault(a => a.Name == w_item.SubClassName);
                if (w_class != null && w_item.SubItems.Count == 0 && _ExpandingClasses.Add(w_item.SubClassName))
                {
                    // Members are copied with Clone, which gives each copy its own SubItems list
                    // but reuses the child objects, so expanding below a copy's first level also
                    // fills those items in the source class.
                    foreach (VSScriptObject w_member in w_class.SubItems)
                    {
                        w_item.SubItems.Add(w_member.Clone());
                    }
                    // The copied members are expanded in turn, so sub-classes of the sub-class are
                    // filled too, down to where the path guard stops.
                    f_ExpandClass(w_item);
                    // Removing the name once the branch is done lets sibling items of the same
                    // class be expanded as well; the set only blocks repeats along one path and is
                    // empty again after each top-level call.
                    _ExpandingClasses.Remove(w_item.SubClassName);
                }
            }
        }

        /// <summary>
        ///     Récupérer la liste des fonctions.
        /// </summary>
        /// <returns></returns>
        public List<String> GetFunctionsList()
        {
            // Names come in load order, and an overloaded method appears once per overload.
            List<String> w_list = new List<string>();

            foreach (VSScriptFunction w_item in _Functions)
            {
                w_list.Add(w_item.Name);
            }

            return w_list;
        }

        #endregion
    }

    /// <summary>
    ///     Object VSScriptObject
    ///     Object de l'arborécence
    /// </summary>
    public class VSScriptObject
    {
        /// <summary>
        /// Displayed name; for data classes, it is the key that f_ExpandNode matches against
        /// SubClassName.
        /// </summary>
        public String Name;
        public eVSScriptElement Element;

        public bool Visible;
        public int Order;
        /// <summary>
        /// -1 means no VSScriptArrayAttr was given.
        /// </summary>
        public int ArrayLength;
        public String ParentNode;
        /// <summary>
        /// Filled only for eMethod items: the name of the class whose members f_ExpandNode copies
        /// under this item.
        /// </summary>
        public String SubClassName;
        public String Description;
        public String Code_Localisation;
        public String Code_Remplacement;

        /// <summary>
        /// Children: nodes, properties and methods under a class or node, or the copied members of
        /// a sub-class under an eMethod item.
        /// </summary>
        private List<VSScriptObject> _SubItems;
        public List<VSScriptObject> SubItems
        {
            get { return _SubItems; }
            set { _SubItems = value; }
        }

        /// <summary>
        /// A new object defaults to ePropertyLib, visible, order 0, no array length, and empty
        /// strings instead of null.
        /// </summary>
        public VSScriptObject(String p_name)
        {
            Name = p_name;
            Element = eVSScriptElement.ePropertyLib;

            Visible = true;
            Order = 0;
            ArrayLength = -1;
            ParentNode = String.Empty;
            SubClassName = String.Empty;
            _SubItems = new List<VSScriptObject>();
            Description = String.Empty;
            Code_Localisation = String.Empty;
            Code_Remplacement = String.Empty;
        }

        /// <summary>
        /// Shallow copy: all fields are copied and a new SubItems list is made, but its entries are
        /// the same objects as in the source, not clones.
        /// </summary>
        public VSScriptObject Clone()
        {
            VSScriptObject w_toReturn = new VSScriptObject(Name);

            w_toReturn.Element = Element;
            w_toReturn.Visible = Visible;
            w_toReturn.Order = Order;
            w_toReturn.ArrayLength = ArrayLength;
            w_toReturn.ParentNode = ParentNode;
            w_toReturn.SubClassName = SubClassName;
            w_toReturn.Description = Description;
            w_toReturn.Code_Localisation = Code_Localisation;
            w_toReturn.Code_Remplacement = Code_Remplacement;

            foreach (VSScriptObject w_obj in _SubItems)
            {
                w_toReturn.SubItems.Add(w_obj);
            }

            return w_toReturn;
        }
    }

    /// <summary>
    ///     Objet VSScriptVariable.
    ///     Object de la liste des variables
    /// </summary>
    public class VSScriptVariable
    {
        public String Name;
        public bool Visible;

        /// <summary>
        /// Starts visible; the loader then sets the visibility from VSScriptAttr.
        /// </summary>
        public VSScriptVariable(String p_name)
        {
            Name = p_name;
            Visible = true;
        }
    }

    /// <summary>
    ///     Objet VSScriptFunction.
    ///     Object de la liste des fonctions
    /// </summary>
    public class VSScriptFunction
    {
        public String Name;
        public String Template;
        public bool Visible;
        /// <summary>
        /// Parameters keyed and ordered by IdParam; null until set, which the loader does for every
        /// function it creates.
        /// </summary>
        public SortedDictionary<int, VSScriptParam> Params;

        public VSScriptFunction(String p_name)
        {
            Name = p_name;
            // The template starts as the bare name; the loader replaces it with the name followed
            // by the visible parameters in braces.
            Template = p_name;
            Visible = true;
            Params = null;
        }
    }

    public class VSScriptParam
    {
        public String Name;
        public bool Visible;
        public bool Optional;
        /// <summary>
        /// Value the precompiler inserts when an optional argument is missing.
        /// </summary>
        public String DefaultValue;
        /// <summary>
        /// Accepted class names keyed by ParamOrder, the order in which the precompiler expands
        /// them into class and expression pairs.
        /// </summary>
        public SortedList<int, String> Classes;

        public VSScriptParam(String p_Name)
        {
            Name = p_Name;
            Visible = true;
            Optional = false;
            DefaultValue = String.Empty;
            Classes = new SortedList<int, string>();
        }
    }
}
