/*
 * Gives named, read-only static access to string resources. Each property of DirectPlanning_4_pl
 * passes one fixed key, together with resourceCulture, to ResourceManager.GetString and returns
 * whatever that lookup yields. The 102 properties cover keys _#4179 through _#4280 in unbroken
 * order, one key per property. They share only the class's ResourceManager and resourceCulture
 * members. No property holds state of its own, so every read goes back to the resource lookup.
 */
namespace DirectPlanning.WinLayer {
    internal partial class DirectPlanning_4_pl {
        
        /// <summary>
        /// Every property below follows this shape. The digits after the two underscores in the
        /// name are the same digits that follow _# in the key, so __4179 reads key _#4179. C#
        /// identifiers cannot contain '#', so the name and the key differ in that one character.
        /// </summary>
        internal static string __4179 {
            get {
                // The lookup runs on each read with the current value of resourceCulture. Nothing
                // here caches the result, so if the culture changes between two reads of __4179,
                // the second read reflects the change.
                return ResourceManager.GetString("_#4179", resourceCulture);
            }
        }
        /// <summary>
        /// Only a getter is declared, so callers can read these values but never assign them. The
        /// same holds for every property in this class.
        /// </summary>
        internal static string __4180 {
            get {
                // If this key string is edited without the matching resource entry being renamed,
                // the lookup asks for a name the resources may not hold. Keep the key digits and
                // name digits in step, as in __4180 and _#4180.
                return ResourceManager.GetString("_#4180", resourceCulture);
            }
        }
        internal static string __4181 {
            get {
                return ResourceManager.GetString("_#4181", resourceCulture);
            }
        }
        internal static string __4182 {
            get {
                return ResourceManager.GetString("_#4182", resourceCulture);
            }
        }
        internal static string __4183 {
            get {
                return ResourceManager.GetString("_#4183", resourceCulture);
            }
        }
        internal static string __4184 {
            get {
                return ResourceManager.GetString("_#4184", resourceCulture);
            }
        }
        internal static string __4185 {
            get {
                return ResourceManager.GetString("_#4185", resourceCulture);
            }
        }
        internal static string __4186 {
            get {
                return ResourceManager.GetString("_#4186", resourceCulture);
            }
        }
        internal static string __4187 {
            get {
                return ResourceManager.GetString("_#4187", resourceCulture);
            }
        }
        /// <summary>
        /// Keys rise in steps of one from property to property. For example, __4188 sits at offset
        /// 4188 - 4179 = 9 from the first, so it is the tenth property.
        /// </summary>
        internal static string __4188 {
            get {
                return ResourceManager.GetString("_#4188", resourceCulture);
            }
        }
        internal static string __4189 {
            get {
                return ResourceManager.GetString("_#4189", resourceCulture);
            }
        }
        internal static string __4190 {
            get {
                return ResourceManager.GetString("_#4190", resourceCulture);
            }
        }
        internal static string __4191 {
            get {
                return ResourceManager.GetString("_#4191", resourceCulture);
            }
        }
        internal static string __4192 {
            get {
                return ResourceManager.GetString("_#4192", resourceCulture);
            }
        }
        internal static string __4193 {
            get {
                return ResourceManager.GetString("_#4193", resourceCulture);
            }
        }
        internal static string __4194 {
            get {
                return ResourceManager.GetString("_#4194", resourceCulture);
            }
        }
        internal static string __4195 {
            get {
                return ResourceManager.GetString("_#4195", resourceCulture);
            }
        }
        internal static string __4196 {
            get {
                return ResourceManager.GetString("_#4196", resourceCulture);
            }
        }
        internal static string __4197 {
            get {
                return ResourceManager.GetString("_#4197", resourceCulture);
            }
        }
        /// <summary>
        /// __4198 reads _#4198, the twentieth key counted from _#4179 (4198 - 4179 + 1 = 20).
        /// </summary>
        internal static string __4198 {
            get {
                return ResourceManager.GetString("_#4198", resourceCulture);
            }
        }
        internal static string __4199 {
            get {
                return ResourceManager.GetString("_#4199", resourceCulture);
            }
        }
        /// <summary>
        /// The keys pass 4200 with no change in form. The number is only text inside the key
        /// string, so its size has no effect on how the lookup is made.
        /// </summary>
        internal static string __4200 {
            get {
                return ResourceManager.GetString("_#4200", resourceCulture);
            }
        }
        internal static string __4201 {
            get {
                return ResourceManager.GetString("_#4201", resourceCulture);
            }
        }
        internal static string __4202 {
            get {
                return ResourceManager.GetString("_#4202", resourceCulture);
            }
        }
        internal static string __4203 {
            get {
                return ResourceManager.GetString("_#4203", resourceCulture);
            }
        }
        internal static string __4204 {
            get {
                return ResourceManager.GetString("_#4204", resourceCulture);
            }
        }
        internal static string __4205 {
            get {
                return ResourceManager.GetString("_#4205", resourceCulture);
            }
        }
        internal static string __4206 {
            get {
                return ResourceManager.GetString("_#4206", resourceCulture);
            }
        }
        internal static string __4207 {
            get {
                return ResourceManager.GetString("_#4207", resourceCulture);
            }
        }
        /// <summary>
        /// Being internal, __4208 can be read from anywhere in the same assembly. Renaming it means
        /// updating every reader that uses this name.
        /// </summary>
        internal static string __4208 {
            get {
                return ResourceManager.GetString("_#4208", resourceCulture);
            }
        }
        internal static string __4209 {
            get {
                return ResourceManager.GetString("_#4209", resourceCulture);
            }
        }
        internal static string __4210 {
            get {
                return ResourceManager.GetString("_#4210", resourceCulture);
            }
        }
        internal static string __4211 {
            get {
                return ResourceManager.GetString("_#4211", resourceCulture);
            }
        }
        internal static string __4212 {
            get {
                return ResourceManager.GetString("_#4212", resourceCulture);
            }
        }
        internal static string __4213 {
            get {
                return ResourceManager.GetString("_#4213", resourceCulture);
            }
        }
        internal static string __4214 {
            get {
                return ResourceManager.GetString("_#4214", resourceCulture);
            }
        }
        internal static string __4215 {
            get {
                return ResourceManager.GetString("_#4215", resourceCulture);
            }
        }
        internal static string __4216 {
            get {
                return ResourceManager.GetString("_#4216", resourceCulture);
            }
        }
        internal static string __4217 {
            get {
                return ResourceManager.GetString("_#4217", resourceCulture);
            }
        }
        /// <summary>
        /// A new property can be added between existing ones without any other change here. Each
        /// getter stands alone and shares only ResourceManager and resourceCulture with the rest.
        /// </summary>
        internal static string __4218 {
            get {
                return ResourceManager.GetString("_#4218", resourceCulture);
            }
        }
        internal static string __4219 {
            get {
                return ResourceManager.GetString("_#4219", resourceCulture);
            }
        }
        internal static string __4220 {
            get {
                return ResourceManager.GetString("_#4220", resourceCulture);
            }
        }
        internal static string __4221 {
            get {
                return ResourceManager.GetString("_#4221", resourceCulture);
            }
        }
        internal static string __4222 {
            get {
                return ResourceManager.GetString("_#4222", resourceCulture);
            }
        }
        internal static string __4223 {
            get {
                return ResourceManager.GetString("_#4223", resourceCulture);
            }
        }
        internal static string __4224 {
            get {
                return ResourceManager.GetString("_#4224", resourceCulture);
            }
        }
        internal static string __4225 {
            get {
                return ResourceManager.GetString("_#4225", resourceCulture);
            }
        }
        internal static string __4226 {
            get {
                return ResourceManager.GetString("_#4226", resourceCulture);
            }
        }
        internal static string __4227 {
            get {
                return ResourceManager.GetString("_#4227", resourceCulture);
            }
        }
        /// <summary>
        /// The call passes resourceCulture explicitly rather than leaving the culture out. Which
        /// text __4228 returns therefore depends on that member's value at the moment of the read.
        /// </summary>
        internal static string __4228 {
            get {
                return ResourceManager.GetString("_#4228", resourceCulture);
            }
        }
        internal static string __4229 {
            get {
                return ResourceManager.GetString("_#4229", resourceCulture);
            }
        }
        internal static string __4230 {
            get {
                return ResourceManager.GetString("_#4230", resourceCulture);
            }
        }
        internal static string __4231 {
            get {
                return ResourceManager.GetString("_#4231", resourceCulture);
            }
        }
        internal static string __4232 {
            get {
                return ResourceManager.GetString("_#4232", resourceCulture);
            }
        }
        internal static string __4233 {
            get {
                return ResourceManager.GetString("_#4233", resourceCulture);
            }
        }
        internal static string __4234 {
            get {
                return ResourceManager.GetString("_#4234", resourceCulture);
            }
        }
        internal static string __4235 {
            get {
                return ResourceManager.GetString("_#4235", resourceCulture);
            }
        }
        internal static string __4236 {
            get {
                return ResourceManager.GetString("_#4236", resourceCulture);
            }
        }
        internal static string __4237 {
            get {
                return ResourceManager.GetString("_#4237", resourceCulture);
            }
        }
        /// <summary>
        /// __4238 is the sixtieth property (4238 - 4179 + 1 = 60) and is built the same way as the
        /// rest.
        /// </summary>
        internal static string __4238 {
            get {
                return ResourceManager.GetString("_#4238", resourceCulture);
            }
        }
        internal static string __4239 {
            get {
                return ResourceManager.GetString("_#4239", resourceCulture);
            }
        }
        internal static string __4240 {
            get {
                return ResourceManager.GetString("_#4240", resourceCulture);
            }
        }
        internal static string __4241 {
            get {
                return ResourceManager.GetString("_#4241", resourceCulture);
            }
        }
        internal static string __4242 {
            get {
                return ResourceManager.GetString("_#4242", resourceCulture);
            }
        }
        internal static string __4243 {
            get {
                return ResourceManager.GetString("_#4243", resourceCulture);
            }
        }
        internal static string __4244 {
            get {
                return ResourceManager.GetString("_#4244", resourceCulture);
            }
        }
        internal static string __4245 {
            get {
                return ResourceManager.GetString("_#4245", resourceCulture);
            }
        }
        internal static string __4246 {
            get {
                return ResourceManager.GetString("_#4246", resourceCulture);
            }
        }
        internal static string __4247 {
            get {
                return ResourceManager.GetString("_#4247", resourceCulture);
            }
        }
        internal static string __4248 {
            get {
                return ResourceManager.GetString("_#4248", resourceCulture);
            }
        }
        internal static string __4249 {
            get {
                return ResourceManager.GetString("_#4249", resourceCulture);
            }
        }
        internal static string __4250 {
            get {
                return ResourceManager.GetString("_#4250", resourceCulture);
            }
        }
        internal static string __4251 {
            get {
                return ResourceManager.GetString("_#4251", resourceCulture);
            }
        }
        internal static string __4252 {
            get {
                return ResourceManager.GetString("_#4252", resourceCulture);
            }
        }
        internal static string __4253 {
            get {
                return ResourceManager.GetString("_#4253", resourceCulture);
            }
        }
        internal static string __4254 {
            get {
                return ResourceManager.GetString("_#4254", resourceCulture);
            }
        }
        internal static string __4255 {
            get {
                return ResourceManager.GetString("_#4255", resourceCulture);
            }
        }
        internal static string __4256 {
            get {
                return ResourceManager.GetString("_#4256", resourceCulture);
            }
        }
        internal static string __4257 {
            get {
                return ResourceManager.GetString("_#4257", resourceCulture);
            }
        }
        /// <summary>
        /// As with every getter here, whatever GetString returns for _#4258 goes straight to the
        /// caller with no check or fallback in this code.
        /// </summary>
        internal static string __4258 {
            get {
                return ResourceManager.GetString("_#4258", resourceCulture);
            }
        }
        internal static string __4259 {
            get {
                return ResourceManager.GetString("_#4259", resourceCulture);
            }
        }
        internal static string __4260 {
            get {
                return ResourceManager.GetString("_#4260", resourceCulture);
            }
        }
        internal static string __4261 {
            get {
                return ResourceManager.GetString("_#4261", resourceCulture);
            }
        }
        internal static string __4262 {
            get {
                return ResourceManager.GetString("_#4262", resourceCulture);
            }
        }
        internal static string __4263 {
            get {
                return ResourceManager.GetString("_#4263", resourceCulture);
            }
        }
        internal static string __4264 {
            get {
                return ResourceManager.GetString("_#4264", resourceCulture);
            }
        }
        internal static string __4265 {
            get {
                return ResourceManager.GetString("_#4265", resourceCulture);
            }
        }
        internal static string __4266 {
            get {
                return ResourceManager.GetString("_#4266", resourceCulture);
            }
        }
        internal static string __4267 {
            get {
                return ResourceManager.GetString("_#4267", resourceCulture);
            }
        }
        internal static string __4268 {
            get {
                return ResourceManager.GetString("_#4268", resourceCulture);
            }
        }
        internal static string __4269 {
            get {
                return ResourceManager.GetString("_#4269", resourceCulture);
            }
        }
        /// <summary>
        /// Reading __4270 twice performs two lookups. A caller that needs the text many times, for
        /// example inside a loop, can keep the returned string in a local.
        /// </summary>
        internal static string __4270 {
            get {
                return ResourceManager.GetString("_#4270", resourceCulture);
            }
        }
        internal static string __4271 {
            get {
                return ResourceManager.GetString("_#4271", resourceCulture);
            }
        }
        internal static string __4272 {
            get {
                return ResourceManager.GetString("_#4272", resourceCulture);
            }
        }
        internal static string __4273 {
            get {
                return ResourceManager.GetString("_#4273", resourceCulture);
            }
        }
        internal static string __4274 {
            get {
                return ResourceManager.GetString("_#4274", resourceCulture);
            }
        }
        internal static string __4275 {
            get {
                return ResourceManager.GetString("_#4275", resourceCulture);
            }
        }
        internal static string __4276 {
            get {
                return ResourceManager.GetString("_#4276", resourceCulture);
            }
        }
        internal static string __4277 {
            get {
                return ResourceManager.GetString("_#4277", resourceCulture);
            }
        }
        internal static string __4278 {
            get {
                return ResourceManager.GetString("_#4278", resourceCulture);
            }
        }
        internal static string __4279 {
            get {
                return ResourceManager.GetString("_#4279", resourceCulture);
            }
        }
        /// <summary>
        /// __4280 closes the run: 4280 - 4179 + 1 = 102, so it is the last of the 102 properties,
        /// and _#4280 is the highest key this class reads.
        /// </summary>
        internal static string __4280 {
            get {
                return ResourceManager.GetString("_#4280", resourceCulture);
            }
        }
    }
}
