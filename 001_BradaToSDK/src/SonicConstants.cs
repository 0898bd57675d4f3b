/*
 * Exposes a native set of lookup constants to managed code: octave bands, per-octave alpha values,
 * color scales, building categories, limit guides and immission limits, resolution steps, and the
 * rail, tram and road tables. Every getter forwards the wrapped native handle and its plain
 * arguments to a matching static entry point on Djinee and converts the answer. Non-zero pointer
 * results are wrapped in UString, Color4, Array_Int32 or Array_Float64, and a zero pointer becomes
 * null. Instances come out of SonicConstantsFactory: TryLoad hands a Stream's native handle to the
 * native loader and turns the resulting pointer into a wrapper through the DjineeFactory Get call,
 * with CreateManaged as the hook that builds a new wrapper. The wrapped handle is the only
 * per-instance state, which the finalizer passes to SonicConstants_Release, and a static Factory
 * property builds one shared factory lazily under a write lock.
 */
namespace BradaTo.SDK {
    /// <summary>
    /// Holds one native handle, and the constructor is internal. None of the methods check index
    /// ranges on the managed side, so out-of-range or negative arguments reach the native entry
    /// points unchanged and get whatever handling those give them.
    /// </summary>
    public class SonicConstants {
        /// <summary>
        /// Count of octave bands as the native side reports it. The octaveIndex arguments further
        /// down (alpha values, speed factors, construction corrections, protection values, emission
        /// differences) are all passed on unchecked.
        /// </summary>
        public int GetNumOctaves() {
            int __ret = Djinee.SonicConstants_GetNumOctaves(instance);
            // The handle in instance was read before the call, after which the runtime may treat
            // this as unreachable. Without KeepAlive the finalizer could release the native object
            // while the native call is still using it. The same pattern closes every method in the
            // class.
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Frequency of one octave band looked up by position; GetNumOctaves is the matching count
        /// for a loop bound.
        /// </summary>
        public double GetOctaveFrequencyAt(int index) {
            double __ret = Djinee.SonicConstants_GetOctaveFrequencyAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Two separate per-octave alpha tables take the same octaveIndex argument. This method and
        /// GetAlphaValueISOForOctave differ only in the native entry they call, so choosing the
        /// table is up to the caller.
        /// </summary>
        public double GetAlphaValueBImSchVForOctave(int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetAlphaValueBImSchVForOctave_IndexT(instance, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetAlphaValueISOForOctave(int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetAlphaValueISOForOctave_IndexT(instance, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// The ISO temperature and humidity values are single scalars with no index, fetched from
        /// the native side on every call rather than cached here.
        /// </summary>
        public double GetAlphaTemperatureISO() {
            double __ret = Djinee.SonicConstants_GetAlphaTemperatureISO(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetAlphaHumidnessISO() {
            double __ret = Djinee.SonicConstants_GetAlphaHumidnessISO(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Color groups form a two-level table. This method gives the number of groups,
        /// GetNumImmissionColorsForColorGroup gives the entry count of one group, and each
        /// (colorGroupID, colorIndex) pair addresses an edge value, a Color4 and a pin string.
        /// </summary>
        public int GetNumImmissionColorGroups() {
            int __ret = Djinee.SonicConstants_GetNumImmissionColorGroups(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetImmissionColorGroupName(int colorGroupID) {
            nint __ret = Djinee.SonicConstants_GetImmissionColorGroupName_IndexT(instance, colorGroupID);
            // A zero pointer from the native side becomes null rather than an empty UString, so
            // every UString-returning getter here can return null and its callers must handle
            // that. A non-zero pointer gets a new wrapper on every call.
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetNumImmissionColorsForColorGroup(int colorGroupID) {
            int __ret = Djinee.SonicConstants_GetNumImmissionColorsForColorGroup_IndexT(instance, colorGroupID);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Edge value, color and pin all take the same two arguments, so for one (group, index)
        /// pair the three calls read parallel entries of the grouped scale.
        /// </summary>
        public double GetImmissionColorEdgeValueAt(int colorGroupID, int colorIndex) {
            double __ret = Djinee.SonicConstants_GetImmissionColorEdgeValueAt_IndexT_IndexT(instance, colorGroupID, colorIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Same null rule as the string getters: a zero native pointer yields null instead of a
        /// Color4.
        /// </summary>
        public Color4 GetImmissionColorAt(int colorGroupID, int colorIndex) {
            nint __ret = Djinee.SonicConstants_GetImmissionColorAt_IndexT_IndexT(instance, colorGroupID, colorIndex);
            Color4 __wrapperRet = System.IntPtr.Zero != __ret ? new Color4(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public UString GetImmissionColorPinAt(int colorGroupID, int colorIndex) {
            nint __ret = Djinee.SonicConstants_GetImmissionColorPinAt_IndexT_IndexT(instance, colorGroupID, colorIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// The difference-color scale is a one-level table, unlike the grouped immission colors: a
        /// count, then an edge value and a color per index. The violation-color scale below has the
        /// same shape.
        /// </summary>
        public int GetNumDiffColors() {
            int __ret = Djinee.SonicConstants_GetNumDiffColors(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetDiffColorEdgeValueAt(int index) {
            double __ret = Djinee.SonicConstants_GetDiffColorEdgeValueAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public Color4 GetDiffColorAt(int index) {
            nint __ret = Djinee.SonicConstants_GetDiffColorAt_IndexT(instance, index);
            Color4 __wrapperRet = System.IntPtr.Zero != __ret ? new Color4(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetNumViolationColors() {
            int __ret = Djinee.SonicConstants_GetNumViolationColors(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetViolationColorEdgeValueAt(int index) {
            double __ret = Djinee.SonicConstants_GetViolationColorEdgeValueAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public Color4 GetViolationColorAt(int index) {
            nint __ret = Djinee.SonicConstants_GetViolationColorAt_IndexT(instance, index);
            Color4 __wrapperRet = System.IntPtr.Zero != __ret ? new Color4(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Building categories are identified by int names kept apart from their positions.
        /// GetBuildingCategoryNameAt takes a position and returns a name, while
        /// GetBuildingCategoryIndexFor takes a name and returns an index, so the two convert in
        /// opposite directions.
        /// </summary>
        public int GetNumBuildingCategories() {
            int __ret = Djinee.SonicConstants_GetNumBuildingCategories(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetBuildingCategoryNameAt(int index) {
            int __ret = Djinee.SonicConstants_GetBuildingCategoryNameAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// The argument here is a name value, not a position, and it goes to an Int32 entry point
        /// rather than an IndexT one.
        /// </summary>
        public int GetBuildingCategoryIndexFor(int name) {
            int __ret = Djinee.SonicConstants_GetBuildingCategoryIndexFor_Int32(instance, name);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// The int argument is forwarded unchanged to the native label lookup, and a zero pointer
        /// result becomes null.
        /// </summary>
        public UString GetBuildingCategoryLabelAt(int name) {
            nint __ret = Djinee.SonicConstants_GetBuildingCategoryLabelAt_IndexT(instance, name);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Limit guides mirror the building-category calls: a count, position to name, name to
        /// index, and a label lookup.
        /// </summary>
        public int GetNumLimitGuides() {
            int __ret = Djinee.SonicConstants_GetNumLimitGuides(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetLimitGuideNameAt(int index) {
            int __ret = Djinee.SonicConstants_GetLimitGuideNameAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetLimitGuideIndexFor(int name) {
            int __ret = Djinee.SonicConstants_GetLimitGuideIndexFor_Int32(instance, name);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Unlike the building-category label call, this one forwards its argument to an Int32
        /// entry point.
        /// </summary>
        public UString GetLimitGuideLabelAt(int name) {
            nint __ret = Djinee.SonicConstants_GetLimitGuideLabelAt_Int32(instance, name);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Immission limits are indexed records. Each index carries a label, a guide name and guide
        /// label, its own list of building categories, a day and a night value, a color and an ID
        /// string.
        /// </summary>
        public int GetNumImmissionLimits() {
            int __ret = Djinee.SonicConstants_GetNumImmissionLimits(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetImmissionLimitLabelAt(int immissionLimitIndex) {
            nint __ret = Djinee.SonicConstants_GetImmissionLimitLabelAt_IndexT(instance, immissionLimitIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Returns an int name rather than text; the label form of the same guide comes from the
        /// next method.
        /// </summary>
        public int GetImmissionLimitGuideNameAt(int immissionLimitIndex) {
            int __ret = Djinee.SonicConstants_GetImmissionLimitGuideNameAt_IndexT(instance, immissionLimitIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetImmissionLimitGuideLabelAt(int immissionLimitIndex) {
            nint __ret = Djinee.SonicConstants_GetImmissionLimitGuideLabelAt_IndexT(instance, immissionLimitIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Each immission limit has its own category list. This count belongs to one
        /// immissionLimitIndex, and categoryIndex in the next two methods is a position within that
        /// list, not a global building-category index.
        /// </summary>
        public int GetNumImmissionLimitCategories(int immissionLimitIndex) {
            int __ret = Djinee.SonicConstants_GetNumImmissionLimitCategories_IndexT(instance, immissionLimitIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetImmissionLimitBuildingCategoryNameAt(int immissionLimitIndex, int categoryIndex) {
            int __ret = Djinee.SonicConstants_GetImmissionLimitBuildingCategoryNameAt_IndexT_IndexT(instance, immissionLimitIndex, categoryIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetImmissionLimitBuildingCategoryLabelAt(int immissionLimitIndex, int categoryIndex) {
            nint __ret = Djinee.SonicConstants_GetImmissionLimitBuildingCategoryLabelAt_IndexT_IndexT(instance, immissionLimitIndex, categoryIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Day and night limit values come from two separate native calls, so reading both costs
        /// two transitions into native code.
        /// </summary>
        public double GetImmissionLimitValueDayAt(int immissionLimitIndex) {
            double __ret = Djinee.SonicConstants_GetImmissionLimitValueDayAt_IndexT(instance, immissionLimitIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetImmissionLimitValueNightAt(int immissionLimitIndex) {
            double __ret = Djinee.SonicConstants_GetImmissionLimitValueNightAt_IndexT(instance, immissionLimitIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public Color4 GetImmissionLimitColorAt(int immissionLimitIndex) {
            nint __ret = Djinee.SonicConstants_GetImmissionLimitColorAt_IndexT(instance, immissionLimitIndex);
            Color4 __wrapperRet = System.IntPtr.Zero != __ret ? new Color4(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// The ID is a separate UString from the display label returned by
        /// GetImmissionLimitLabelAt.
        /// </summary>
        public UString GetImmissionLimitIDAt(int immissionLimitIndex) {
            nint __ret = Djinee.SonicConstants_GetImmissionLimitIDAt_IndexT(instance, immissionLimitIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Despite the Try prefix, the result is an int, not a bool paired with an out parameter.
        /// How a missing combination shows up in that int is decided natively, so callers must test
        /// it by that convention.
        /// </summary>
        public int TryGetImmissionLimitForBuildingCategoryAndGuide(int buildingCategoryName, int guideName) {
            int __ret = Djinee.SonicConstants_TryGetImmissionLimitForBuildingCategoryAndGuide_IndexT_IndexT(instance, buildingCategoryName, guideName);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Resolutions are listed by index, each with a label and an int name. The four step
        /// getters below take the name, not the index. For example, to read step T of the entry at
        /// index 1, call GetResolutionStepT(GetResolutionNameAt(1)).
        /// </summary>
        public int GetNumResolutions() {
            int __ret = Djinee.SonicConstants_GetNumResolutions(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetResolutionLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetResolutionLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetResolutionNameAt(int index) {
            int __ret = Djinee.SonicConstants_GetResolutionNameAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// T, S, EMin and EMax are separate int values for one resolution name, and each is fetched
        /// by its own native call.
        /// </summary>
        public int GetResolutionStepT(int name) {
            int __ret = Djinee.SonicConstants_GetResolutionStepT_Int32(instance, name);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetResolutionStepS(int name) {
            int __ret = Djinee.SonicConstants_GetResolutionStepS_Int32(instance, name);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetResolutionStepEMin(int name) {
            int __ret = Djinee.SonicConstants_GetResolutionStepEMin_Int32(instance, name);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetResolutionStepEMax(int name) {
            int __ret = Djinee.SonicConstants_GetResolutionStepEMax_Int32(instance, name);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Rail heights are indexed: each has a double value, a label, and two partial-source index
        /// lists, one for rail and one for tram.
        /// </summary>
        public int GetNumRailHeights() {
            int __ret = Djinee.SonicConstants_GetNumRailHeights(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRailHeightAt(int index) {
            double __ret = Djinee.SonicConstants_GetRailHeightAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailHeightLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRailHeightLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Returns the partial-source indices attached to this height as an Array_Int32, or null on
        /// a zero pointer. A new wrapper is made on each call.
        /// </summary>
        public Array_Int32 GetHeightRailPartialSourcesAt(int index) {
            nint __ret = Djinee.SonicConstants_GetHeightRailPartialSourcesAt_IndexT(instance, index);
            Array_Int32 __wrapperRet = System.IntPtr.Zero != __ret ? new Array_Int32(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public Array_Int32 GetHeightTramPartialSourcesAt(int index) {
            nint __ret = Djinee.SonicConstants_GetHeightTramPartialSourcesAt_IndexT(instance, index);
            Array_Int32 __wrapperRet = System.IntPtr.Zero != __ret ? new Array_Int32(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Rail speed factors form a table over (speedfactorTypeIndex, octaveIndex). The tram
        /// variant adds a categoryIndex in front, for three indices.
        /// </summary>
        public double GetRailSpeedfactorAt(int speedfactorTypeIndex, int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetRailSpeedfactorAt_IndexT_IndexT(instance, speedfactorTypeIndex, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetTramSpeedfactorAt(int categoryIndex, int speedfactorTypeIndex, int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetTramSpeedfactorAt_IndexT_IndexT_IndexT(instance, categoryIndex, speedfactorTypeIndex, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Rail and tram constructions both have a count and labels but differ in their correction
        /// getters. Rail returns an Array_Float64 for each (construction, partial source, octave)
        /// triple, while tram returns a single double for the same triple.
        /// </summary>
        public int GetNumRailConstructions() {
            int __ret = Djinee.SonicConstants_GetNumRailConstructions(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailConstructionLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRailConstructionLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Null when the native side gives a zero pointer; otherwise a new Array_Float64 wrapper
        /// around that pointer.
        /// </summary>
        public Array_Float64 GetRailConstructionCorrectionsAt(int constructionIndex, int partialSource, int octaveIndex) {
            nint __ret = Djinee.SonicConstants_GetRailConstructionCorrectionsAt_IndexT_IndexT_IndexT(instance, constructionIndex, partialSource, octaveIndex);
            Array_Float64 __wrapperRet = System.IntPtr.Zero != __ret ? new Array_Float64(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetNumTramConstructions() {
            int __ret = Djinee.SonicConstants_GetNumTramConstructions(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetTramConstructionLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetTramConstructionLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetTramConstructionCorrectionAt(int constructionIndex, int partialSource, int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetTramConstructionCorrectionAt_IndexT_IndexT_IndexT(instance, constructionIndex, partialSource, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Rail sonic protection types: each index has a label, an int bit value, a list of
        /// partial-source indices, and a value per (partial source, octave).
        /// </summary>
        public int GetNumRailSonicProtectionTypes() {
            int __ret = Djinee.SonicConstants_GetNumRailSonicProtectionTypes(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailSonicProtectionTypeLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRailSonicProtectionTypeLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// The bit value is an int kept separate from the index. Code that stores protection types
        /// by bit value must map back to an index before calling the other protection getters,
        /// which all take the index.
        /// </summary>
        public int GetRailSonicProtectionBitValueAt(int index) {
            int __ret = Djinee.SonicConstants_GetRailSonicProtectionBitValueAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public Array_Int32 GetPartialSourceIndicesForRailSonicProtectionType(int protectionTypeIndex) {
            nint __ret = Djinee.SonicConstants_GetPartialSourceIndicesForRailSonicProtectionType_IndexT(instance, protectionTypeIndex);
            Array_Int32 __wrapperRet = System.IntPtr.Zero != __ret ? new Array_Int32(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetRailSonicProtectionAt(int protectionTypeIndex, int partialSourceIndex, int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetRailSonicProtectionAt_IndexT_IndexT_IndexT(instance, protectionTypeIndex, partialSourceIndex, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Copies the ref argument into a local, lets the native call read and overwrite that
        /// local, and writes it back afterwards. aimCategoryIndex therefore holds whatever the
        /// native side left in it, whether the result is true or false. categoryName is
        /// dereferenced without a null check, so a null name throws NullReferenceException before
        /// the native call.
        /// </summary>
        public bool TryGetRailCategoryIndex(ref int aimCategoryIndex, UString categoryName) {
            int _out_aimCategoryIndex = aimCategoryIndex;
            nint __categoryName = categoryName.instance;
            bool __ret = Djinee.SonicConstants_TryGetRailCategoryIndex_IndexT_UString(instance, ref _out_aimCategoryIndex, __categoryName);
            System.GC.KeepAlive(this);
            aimCategoryIndex = _out_aimCategoryIndex;
            // Keeps the name's wrapper reachable until the native call has returned, because only
            // its raw handle was passed across.
            System.GC.KeepAlive(categoryName);
            return __ret;
        }
        /// <summary>
        /// Rail categories carry the most data per index: a name, aliases, a label, an axis count,
        /// a class, partial sources, sound levels and variants, all addressed by the category
        /// index.
        /// </summary>
        public int GetNumRailCategories() {
            int __ret = Djinee.SonicConstants_GetNumRailCategories(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailCategoryNameAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRailCategoryNameAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Alias count for one category; aliases are then addressed by (categoryIndex, aliasIndex).
        /// </summary>
        public int GetNumRailCategoryAliasesAt(int index) {
            int __ret = Djinee.SonicConstants_GetNumRailCategoryAliasesAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailCategoryAliasAt(int categoryIndex, int aliasIndex) {
            nint __ret = Djinee.SonicConstants_GetRailCategoryAliasAt_IndexT_IndexT(instance, categoryIndex, aliasIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public UString GetRailCategoryLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRailCategoryLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetRailCategoryNumAxisAt(int index) {
            int __ret = Djinee.SonicConstants_GetRailCategoryNumAxisAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// The native int is cast straight to RailCategoryClass. C# does not check enum casts, so a
        /// value with no matching member still comes back carrying that number.
        /// </summary>
        public RailCategoryClass GetRailCategoryClassAt(int index) {
            int __ret = Djinee.SonicConstants_GetRailCategoryClassAt_IndexT(instance, index);
            RailCategoryClass __wrapperRet = (RailCategoryClass)__ret;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Returns the full partial-source list of a category. RailCategoryHasPartialSource answers
        /// the question for a single index without creating an array wrapper.
        /// </summary>
        public Array_Int32 GetPartialSourceIndicesForRailCategory(int categoryIndex) {
            nint __ret = Djinee.SonicConstants_GetPartialSourceIndicesForRailCategory_IndexT(instance, categoryIndex);
            Array_Int32 __wrapperRet = System.IntPtr.Zero != __ret ? new Array_Int32(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public bool RailCategoryHasPartialSource(int railCategoryIndex, int partialSourceIndex) {
            bool __ret = Djinee.SonicConstants_RailCategoryHasPartialSource_IndexT_IndexT(instance, railCategoryIndex, partialSourceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Total sound level depends on (category, partial source). The emission difference adds
        /// octaveIndex as a third axis.
        /// </summary>
        public double GetRailCategoryTotalSoundLevelAt(int railCategoryIndex, int partialSourceIndex) {
            double __ret = Djinee.SonicConstants_GetRailCategoryTotalSoundLevelAt_IndexT_IndexT(instance, railCategoryIndex, partialSourceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRailCategoryEmissionDifferenceAt(int railCategoryIndex, int partialSourceIndex, int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetRailCategoryEmissionDifferenceAt_IndexT_IndexT_IndexT(instance, railCategoryIndex, partialSourceIndex, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Variants form a second level under each rail category. This count is per categoryIndex,
        /// and variantIndex below is a position within it; each variant has a name, an alias, a
        /// label and an axis count.
        /// </summary>
        public int GetNumRailCategoryVariants(int categoryIndex) {
            int __ret = Djinee.SonicConstants_GetNumRailCategoryVariants_IndexT(instance, categoryIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailCategoryVariantNameAt(int railCategoryIndex, int variantIndex) {
            nint __ret = Djinee.SonicConstants_GetRailCategoryVariantNameAt_IndexT_IndexT(instance, railCategoryIndex, variantIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public UString GetRailCategoryVariantAliasAt(int railCategoryIndex, int variantIndex) {
            nint __ret = Djinee.SonicConstants_GetRailCategoryVariantAliasAt_IndexT_IndexT(instance, railCategoryIndex, variantIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public UString GetRailCategoryVariantLabelAt(int railCategoryIndex, int variantIndex) {
            nint __ret = Djinee.SonicConstants_GetRailCategoryVariantLabelAt_IndexT_IndexT(instance, railCategoryIndex, variantIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetRailCategoryVariantNumAxisAt(int railCategoryIndex, int variantIndex) {
            int __ret = Djinee.SonicConstants_GetRailCategoryVariantNumAxisAt_IndexT_IndexT(instance, railCategoryIndex, variantIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Tram categories repeat the rail-category layout, without aliases, class or variants.
        /// </summary>
        public int GetNumTramCategories() {
            int __ret = Djinee.SonicConstants_GetNumTramCategories(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetTramCategoryNameAt(int index) {
            nint __ret = Djinee.SonicConstants_GetTramCategoryNameAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public UString GetTramCategoryLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetTramCategoryLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetTramCategoryNumAxisAt(int index) {
            int __ret = Djinee.SonicConstants_GetTramCategoryNumAxisAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public Array_Int32 GetPartialSourceIndicesForTramCategory(int categoryIndex) {
            nint __ret = Djinee.SonicConstants_GetPartialSourceIndicesForTramCategory_IndexT(instance, categoryIndex);
            Array_Int32 __wrapperRet = System.IntPtr.Zero != __ret ? new Array_Int32(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// The first parameter is named railCategoryIndex but goes to the tram entry point, so it
        /// addresses the tram category table. The same holds for the two tram sound-level getters
        /// below.
        /// </summary>
        public bool TramCategoryHasPartialSource(int railCategoryIndex, int partialSourceIndex) {
            bool __ret = Djinee.SonicConstants_TramCategoryHasPartialSource_IndexT_IndexT(instance, railCategoryIndex, partialSourceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetTramCategoryTotalSoundLevelAt(int railCategoryIndex, int partialSourceIndex) {
            double __ret = Djinee.SonicConstants_GetTramCategoryTotalSoundLevelAt_IndexT_IndexT(instance, railCategoryIndex, partialSourceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetTramCategoryEmissionDifferenceAt(int railCategoryIndex, int partialSourceIndex, int octaveIndex) {
            double __ret = Djinee.SonicConstants_GetTramCategoryEmissionDifferenceAt_IndexT_IndexT_IndexT(instance, railCategoryIndex, partialSourceIndex, octaveIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Bridge corrections exist separately for rail and tram. Each index carries a label, a
        /// value and a reduction, each read by its own native call.
        /// </summary>
        public int GetNumRailBridgeCorrections() {
            int __ret = Djinee.SonicConstants_GetNumRailBridgeCorrections(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailBridgeCorrectionLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRailBridgeCorrectionLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetRailBridgeCorrectionValueAt(int index) {
            double __ret = Djinee.SonicConstants_GetRailBridgeCorrectionValueAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRailBridgeCorrectionReductionAt(int index) {
            double __ret = Djinee.SonicConstants_GetRailBridgeCorrectionReductionAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetNumTramBridgeCorrections() {
            int __ret = Djinee.SonicConstants_GetNumTramBridgeCorrections(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetTramBridgeCorrectionLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetTramBridgeCorrectionLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetTramBridgeCorrectionValueAt(int index) {
            double __ret = Djinee.SonicConstants_GetTramBridgeCorrectionValueAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetTramBridgeCorrectionReductionAt(int index) {
            double __ret = Djinee.SonicConstants_GetTramBridgeCorrectionReductionAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Special sounds have a label, an int bit value, a value and a reduction per index. As
        /// with protection types, the bit value is not the index.
        /// </summary>
        public int GetNumRailSpecialSounds() {
            int __ret = Djinee.SonicConstants_GetNumRailSpecialSounds(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRailSpecialSoundLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRailSpecialSoundLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public int GetRailSpecialSoundBitValueAt(int index) {
            int __ret = Djinee.SonicConstants_GetRailSpecialSoundBitValueAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRailSpecialSoundValueAt(int index) {
            double __ret = Djinee.SonicConstants_GetRailSpecialSoundValueAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRailSpecialSoundReductionAt(int index) {
            double __ret = Djinee.SonicConstants_GetRailSpecialSoundReductionAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Road height and its label exist once for RLS90 and once for RLS19, each without an
        /// index.
        /// </summary>
        public double GetRoadHeightRLS90() {
            double __ret = Djinee.SonicConstants_GetRoadHeightRLS90(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRoadHeightRLS90Label() {
            nint __ret = Djinee.SonicConstants_GetRoadHeightRLS90Label(instance);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetRoadHeightRLS19() {
            double __ret = Djinee.SonicConstants_GetRoadHeightRLS19(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRoadHeightRLS19Label() {
            nint __ret = Djinee.SonicConstants_GetRoadHeightRLS19Label(instance);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Road types consist only of a count and labels.
        /// </summary>
        public int GetNumRoadTypes() {
            int __ret = Djinee.SonicConstants_GetNumRoadTypes(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRoadTypeLabelAt(int index) {
            nint __ret = Djinee.SonicConstants_GetRoadTypeLabelAt_IndexT(instance, index);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// The RLS90 and RLS19 road default tables have separate counts, so an index valid in one
        /// is not known to be valid in the other. RLS90 has K and P for day and night, while RLS19
        /// has K, P1 and P2 for day and night.
        /// </summary>
        public int GetNumRoadDefaultsRLS90() {
            int __ret = Djinee.SonicConstants_GetNumRoadDefaultsRLS90(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS90KDayAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS90KDayAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS90KNightAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS90KNightAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS90PDayAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS90PDayAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS90PNightAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS90PNightAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetNumRoadDefaultsRLS19() {
            int __ret = Djinee.SonicConstants_GetNumRoadDefaultsRLS19(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19KDayAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19KDayAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19KNightAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19KNightAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19P1DayAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19P1DayAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19P1NightAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19P1NightAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19P2DayAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19P2DayAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19P2NightAt(int roadDefaultsIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19P2NightAt_IndexT(instance, roadDefaultsIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// RLS90 surfaces: each index gives a label and three values, suffixed 30, 40 and 50.
        /// </summary>
        public int GetNumSurfacesRLS90() {
            int __ret = Djinee.SonicConstants_GetNumSurfacesRLS90(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRLS90SurfaceLabelAt(int surfaceIndex) {
            nint __ret = Djinee.SonicConstants_GetRLS90SurfaceLabelAt_IndexT(instance, surfaceIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetRLS90SurfaceValue30At(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS90SurfaceValue30At_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS90SurfaceValue40At(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS90SurfaceValue40At_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS90SurfaceValue50At(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS90SurfaceValue50At_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Each RLS19 surface index addresses a label, four asphalt corrections and three pavement
        /// values. GetRLS19PavementIndices takes no argument and returns a list of indices as an
        /// Array_Int32, or null.
        /// </summary>
        public int GetNumSurfacesRLS19() {
            int __ret = Djinee.SonicConstants_GetNumSurfacesRLS19(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRLS19SurfaceLabelAt(int surfaceIndex) {
            nint __ret = Djinee.SonicConstants_GetRLS19SurfaceLabelAt_IndexT(instance, surfaceIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public Array_Int32 GetRLS19PavementIndices() {
            nint __ret = Djinee.SonicConstants_GetRLS19PavementIndices(instance);
            Array_Int32 __wrapperRet = System.IntPtr.Zero != __ret ? new Array_Int32(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        /// <summary>
        /// Four asphalt corrections, split by Pkw or Lkw and by To60 or From60. Each combination is
        /// its own native call on the same surfaceIndex.
        /// </summary>
        public double GetRLS19SurfaceCorrectionAsphaltPkwTo60(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19SurfaceCorrectionAsphaltPkwTo60_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19SurfaceCorrectionAsphaltPkwFrom60(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19SurfaceCorrectionAsphaltPkwFrom60_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19SurfaceCorrectionAsphaltLkwTo60(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19SurfaceCorrectionAsphaltLkwTo60_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19SurfaceCorrectionAsphaltLkwFrom60(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19SurfaceCorrectionAsphaltLkwFrom60_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19SurfaceCorrectionPavementValue30(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19SurfaceCorrectionPavementValue30_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19SurfaceCorrectionPavementValue40(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19SurfaceCorrectionPavementValue40_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19SurfaceCorrectionPavementValue50(int surfaceIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19SurfaceCorrectionPavementValue50_IndexT(instance, surfaceIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Nine scalar emission parameters, A, B and C for each of Pkw, Lkw1 and Lkw2, none of them
        /// indexed.
        /// </summary>
        public double GetRLS19EmissionParameterPkwA() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterPkwA(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterPkwB() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterPkwB(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterPkwC() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterPkwC(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterLkw1A() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterLkw1A(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterLkw1B() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterLkw1B(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterLkw1C() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterLkw1C(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterLkw2A() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterLkw2A(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterLkw2B() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterLkw2B(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19EmissionParameterLkw2C() {
            double __ret = Djinee.SonicConstants_GetRLS19EmissionParameterLkw2C(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Intersection point types and road parking types are each a count, with a label and a
        /// double value per index.
        /// </summary>
        public int GetNumRoadIntersectionPointTypesRLS19() {
            int __ret = Djinee.SonicConstants_GetNumRoadIntersectionPointTypesRLS19(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRLS19IntersectionPointTypeLabelAt(int typeIndex) {
            nint __ret = Djinee.SonicConstants_GetRLS19IntersectionPointTypeLabelAt_IndexT(instance, typeIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetRLS19IntersectionPointTypeValueAt(int typeIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19IntersectionPointTypeValueAt_IndexT(instance, typeIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public int GetNumRoadParkingTypesRLS19() {
            int __ret = Djinee.SonicConstants_GetNumRoadParkingTypesRLS19(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRLS19RoadParkingTypeLabelAt(int typeIndex) {
            nint __ret = Djinee.SonicConstants_GetRLS19RoadParkingTypeLabelAt_IndexT(instance, typeIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetRLS19RoadParkingTypeValueAt(int typeIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19RoadParkingTypeValueAt_IndexT(instance, typeIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Parking defaults add an N value for day and one for night to each labelled index. The
        /// parameter is named typeIndex, but it indexes the defaults table counted by
        /// GetNumRoadParkingDefaultsRLS19.
        /// </summary>
        public int GetNumRoadParkingDefaultsRLS19() {
            int __ret = Djinee.SonicConstants_GetNumRoadParkingDefaultsRLS19(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public UString GetRLS19RoadParkingDefaultLabelAt(int typeIndex) {
            nint __ret = Djinee.SonicConstants_GetRLS19RoadParkingDefaultLabelAt_IndexT(instance, typeIndex);
            UString __wrapperRet = System.IntPtr.Zero != __ret ? new UString(__ret) : null;
            System.GC.KeepAlive(this);
            return __wrapperRet;
        }
        public double GetRLS19RoadParkingDefaultNDayAt(int typeIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19RoadParkingDefaultNDayAt_IndexT(instance, typeIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        public double GetRLS19RoadParkingDefaultNNightAt(int typeIndex) {
            double __ret = Djinee.SonicConstants_GetRLS19RoadParkingDefaultNNightAt_IndexT(instance, typeIndex);
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Lazily creates one shared factory. The first read of factoryInstance happens without the
        /// lock, so once it is set, later calls take no lock.
        /// </summary>
        public static SonicConstants.SonicConstantsFactory Factory {
            get {
                SonicConstants.SonicConstantsFactory factory = factoryInstance;
                if (factory == null) {
                    // On a miss, the write lock makes creators take turns, and factoryInstance is
                    // checked again so that two threads that both saw null still end up with one
                    // factory.
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new SonicConstants.SonicConstantsFactory();
                    }
                    // Read back inside the lock, so the value returned is the stored one, whether
                    // this thread created it or another did.
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        /// <summary>
        /// Native handle, where zero means none is held. Only the constructor sets it to a non-zero
        /// value, and only the finalizer clears it.
        /// </summary>
        internal nint instance = System.IntPtr.Zero;
        /// <summary>
        /// Asserts a non-zero handle before storing it; from then on the finalizer is what passes
        /// it to SonicConstants_Release.
        /// </summary>
        internal SonicConstants(nint native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Runs on the finalizer thread. It releases the handle and zeroes the field, so a later
        /// pass through the check finds nothing left to release.
        /// </summary>
        ~SonicConstants() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SonicConstants_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }
        /// <summary>
        /// Shared factory built on first use by the Factory property; it stays null until then.
        /// </summary>
        private static SonicConstants.SonicConstantsFactory factoryInstance = null;
        /// <summary>
        /// Guards only the creation of factoryInstance, not the getters, which each work on their
        /// own instance handle.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        /// <summary>
        /// Factory for SonicConstants wrappers built on DjineeFactory. TryLoad is the public entry
        /// point, and CreateManaged is the override that turns a native handle into a new wrapper.
        /// </summary>
        public class SonicConstantsFactory : DjineeFactory<SonicConstants> {
            /// <summary>
            /// Loads constants from a Stream wrapper. A null stream is passed as a zero handle,
            /// leaving what that means to the native loader. A zero result becomes null, so a
            /// failed load shows up as null, not as an exception.
            /// </summary>
            public SonicConstants TryLoad(Stream sonicXmlStream) {
                nint __sonicXmlStream = sonicXmlStream != null ? sonicXmlStream.instance : System.IntPtr.Zero;
                nint __ret = Djinee.SonicConstants_Factory_TryLoad_Stream(__sonicXmlStream);
                SonicConstants __wrapperRet;
                if (System.IntPtr.Zero == __ret) {
                    __wrapperRet = null;
                } else {
                    bool isOwned = false;
                    // Get returns the wrapper for this handle and reports isOwned. When isOwned is
                    // true, the handle returned by the loader is released right here; when it is
                    // false, no release happens in this method.
                    __wrapperRet = SonicConstants.Factory.Get(out isOwned, __ret);
                    if (isOwned) {
                        Djinee.SonicConstants_Release(__ret);
                    }
                }
                // Keeps the stream wrapper alive until the native load has finished, since only
                // its raw handle was passed across.
                if (sonicXmlStream != null) {
                    System.GC.KeepAlive(sonicXmlStream);
                }
                return __wrapperRet;
            }
            /// <summary>
            /// Wraps a non-zero handle in a new SonicConstants; the assert repeats the
            /// constructor's precondition.
            /// </summary>
            internal override SonicConstants CreateManaged(nint native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SonicConstants(native);
            }
            /// <summary>
            /// Public parameterless constructor; the Factory property uses it to build the shared
            /// instance.
            /// </summary>
            public SonicConstantsFactory() {
            }
        }
    }
}
