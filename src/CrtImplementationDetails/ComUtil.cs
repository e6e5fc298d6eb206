/*
 * Wraps a 16-byte native VARIANT layout with copy and destroy helpers that call the OLE variant
 * routines and report failures through _com_issue_error. It also declares an exception type with
 * default and serialization constructors.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _variant_t
{
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyConstruct(_variant_t* target, _variant_t* varSrc)
    {
        // The target is initialized first because VariantCopy clears its destination before
        // copying, and clearing uninitialized memory would misread it.
        Module1.VariantInit((tagVARIANT*)target);
        int nRes = Module1.VariantCopy((tagVARIANT*)target, (tagVARIANT*)varSrc);
        // A negative HRESULT signals failure.
        if (nRes < 0)
            Module1._com_issue_error(nRes);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Destroy(_variant_t* target)
    {
        Module1.VariantClear((tagVARIANT*)target);
    }
}

namespace CrtImplementationDetails
{
    [Serializable]
    class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
}
