/*
 * Exercises the vector and matrix helpers of Module1 on structs held on the stack and passed by
 * pointer. Most helpers return the pointer to their result, so a call can be dereferenced or
 * chained in place. Vector3D is checked for arithmetic, for results that alias their operands, for
 * projections and for IEEE edge cases. VECTOR3DM, VECTOR4D and the VectorOperations helpers are
 * checked for normalising and comparison. MATRIX4X4 is checked through its builders and read as a
 * flat array of 16 entries, with the translation at entries 12 to 14.
 */
using Xunit;

public unsafe class VectorTests
{
    /// <summary>
    /// Copies the components into an array so xUnit compares them element by element.
    /// </summary>
    static float[] Of(Vector3D v) => new[] { v.x, v.y, v.z };

    [Fact]
    public void Vector3DArithmetic()
    {
        Vector3D a, b, r;
        Module1.Vector3DSet(&a, 1, 2, 3);
        Module1.Vector3DSet(&b, 4, 5, 6);
        // The difference is the first operand minus the second: (4-1, 5-2, 6-3).
        Assert.Equal(new[] { 3f, 3f, 3f }, Of(*Module1.Vector3DDifference(&r, &b, &a)));
        // 1·4 + 2·5 + 3·6 = 32.
        Assert.Equal(32f, Module1.Vector3DDot(&a, &b));
        // (2·6-3·5, 3·4-1·6, 1·5-2·4) = (-3, 6, -3).
        Assert.Equal(new[] { -3f, 6f, -3f }, Of(*Module1.Vector3DCross(&r, &a, &b)));
        Assert.Equal(new[] { 2f, 4f, 6f }, Of(*Module1.Vector3DScale(&r, &a, 2f)));
        Assert.Equal(new[] { 0.5f, 1f, 1.5f }, Of(*Module1.Vector3DDivide(&r, &a, 2f)));
        Assert.Equal(5f, Module1.Vector3DLength(3, 4, 0));
        Assert.Equal(25f, Module1.Vector3DLengthSquared(3, 4, 0));
        // (3,4,0) divided by its length 5.
        Assert.Equal(new[] { 0.6f, 0.8f, 0f }, Of(*Module1.Vector3DNormalize(&r, 3, 4, 0)));
        Assert.Equal(new[] { -1f, -2f, -3f }, Of(*Module1.Vector3DNegate(&r, &a)));
        Assert.Equal(new[] { 0f, 0f, 0f }, Of(*Module1.Vector3DZero(&r)));
        Assert.True(Module1.Vector3DEquals(&a, 1, 2, 3));
        Assert.True(Module1.Vector3DNotEqualTo(&a, &b));
    }

    [Fact]
    public void ResultsMayAliasTheirInputs()
    {
        Vector3D a, b, expected;
        Module1.Vector3DSet(&a, 1, 2, 3);
        Module1.Vector3DSet(&b, 4, 5, 6);
        Module1.Vector3DCross(&expected, &a, &b);
        // The result is also the first operand. Matching the separately computed result means
        // every input is read before any component is written.
        Module1.Vector3DCross(&a, &a, &b);
        Assert.True(Module1.Vector3DEqualTo(&a, &expected));
        Module1.Vector3DSet(&a, 1, 2, 3);
        // The two-argument form stores a × b into a.
        Module1.Vector3DCross(&a, &b);
        Assert.True(Module1.Vector3DEqualTo(&a, &expected));
        // Vector3DCrossFrom is the reverse order, so the sign flips.
        Module1.Vector3DSet(&a, 1, 2, 3);
        Module1.Vector3DCrossFrom(&a, &b);
        // b × a = (5·3-6·2, 6·1-4·3, 4·2-5·1) = (3, -6, 3).
        Assert.Equal(new[] { 3f, -6f, 3f }, Of(a));
    }

    [Fact]
    public void ReversedRoleOverloadsWriteTheirSecondArgument()
    {
        Vector3D source, target;
        Module1.Vector3DSet(&source, 2, 4, 6);
        // Source is read and target is written, and the returned pointer is the target's.
        Assert.True(Module1.Vector3DMultiplied(&source, &target, 0.5f) == &target);
        Assert.Equal(new[] { 1f, 2f, 3f }, Of(target));
        Module1.Vector3DDivided(&source, &target, 2f);
        Assert.Equal(new[] { 1f, 2f, 3f }, Of(target));
        Module1.Vector3DCopyTo(&source, &target);
        Assert.Equal(new[] { 2f, 4f, 6f }, Of(target));
        // Target receives source minus source, and source itself stays unchanged.
        Module1.Vector3DSubtracted(&source, &target, &source);
        Assert.Equal(new[] { 0f, 0f, 0f }, Of(target));
        Assert.Equal(new[] { 2f, 4f, 6f }, Of(source));
    }

    [Fact]
    public void ProjectionAngleAndInverseLength()
    {
        Vector3D axis, v, w;
        Module1.Vector3DSet(&axis, 2, 0, 0);
        Module1.Vector3DSet(&v, 3, 4, 0);
        // v·axis / |axis|² = 6/4, so the result is 1.5·(2,0,0) = (3,0,0).
        Assert.Equal(new[] { 3f, 0f, 0f }, Of(*Module1.Vector3DProject(&axis, &v)));
        Module1.Vector3DSet(&w, 0, 5, 0);
        Module1.Vector3DSet(&axis, 7, 0, 0);
        Assert.Equal(0f, Module1.Vector3DCosine(&axis, &w));
        // The vectors are perpendicular, so the cosine is 0 and the angle is acos(0), about
        // 1.5707964, compared to six places.
        Assert.Equal(1.5707964f, Module1.Vector3DAngle(&axis, &w), 6);
        // |v|² is 25, so (3,4,0)/25 = (0.12, 0.16, 0).
        Assert.Equal(new[] { 0.12f, 0.16f, 0f }, Of(*Module1.Vector3DDivideBySquaredLength(&w, &v)));
    }

    [Fact]
    public void ZeroAndNaNFollowTheFloatRules()
    {
        Vector3D zero, v;
        Module1.Vector3DZero(&zero);
        Module1.Vector3DSet(&v, 1, 0, 0);
        // Negative zero equals zero; a NaN component is unequal even to itself.
        Module1.Vector3DNegate(&zero);
        Assert.True(Module1.Vector3DEquals(&zero, 0, 0, 0));
        // Division by zero gives 1/0 = +∞ in x and 0/0 = NaN in y and z.
        Module1.Vector3DDivide(&v, 0f);
        Assert.True(float.IsPositiveInfinity(v.x) && float.IsNaN(v.y));
        Assert.False(Module1.Vector3DEqualTo(&v, &v));
        Assert.True(Module1.Vector3DNotEqualTo(&v, &v));
        Module1.Vector3DZero(&zero);
        // With a zero axis, the expected projection is NaN, not zero.
        Assert.True(float.IsNaN(Module1.Vector3DProject(&zero, 1, 2, 3)->x));
        Assert.True(float.IsNaN(Module1.Vector3DNormalize(&zero)->x));
    }
}

public unsafe class VectorMTests
{
    [Fact]
    public void ConstructNormaliseCompareAndVectorOperations()
    {
        VECTOR3DM v, u;
        Module1.Vector3Construct(&v, 3, 4, 0);
        Module1.Vector3Normalize(&v);
        Module1.Vector3Construct(&u, 0.6f, 0.8f, 0);
        Assert.True(Module1.Vector3Equals(&v, &u));
        float* a = stackalloc[] { 1f, 0f, 0f };
        float* b = stackalloc[] { 0f, 2f, 0f };
        float* c = stackalloc float[3];
        // (1,0,0) × (0,2,0) = (0,0,2). The first argument is passed as null.
        Module1.VectorOperationsCross(null, a, b, c);
        Assert.Equal(new[] { 0f, 0f, 2f }, new[] { c[0], c[1], c[2] });
        Module1.VectorOperationsNormalize(null, c);
        Assert.Equal(1f, c[2]);
        Module1.VectorOperationsTranslate(null, c, 1, 2, 3);
        Module1.VectorOperationsScale(null, c, 2);
        // c goes from (0,0,2) to (0,0,1), then to (1,2,4), then to (2,4,8). Its dot product with
        // (1,0,0) is 2.
        Assert.Equal(new[] { 2f, 4f, 8f }, new[] { c[0], c[1], c[2] });
        Assert.Equal(2f, Module1.VectorOperationsDot(null, a, c));
    }

    [Fact]
    public void NormalisingLeavesUnitAndZeroVectorsAlone()
    {
        VECTOR3DM zero, unit;
        Module1.Vector3Construct(&zero, 0, 0, 0);
        // The zero vector stays zero, unlike with VectorOperationsNormalize below.
        Module1.Vector3Normalize(&zero);
        Assert.Equal(0f, *(float*)&zero);
        Module1.Vector3Construct(&unit, 0, -1, 0);
        Module1.Vector3Normalize(&unit);
        Assert.Equal(-1f, ((float*)&unit)[1]);
        // VectorOperations has no guard: a zero vector becomes NaN.
        float* v = stackalloc float[3];
        Module1.VectorOperationsNormalize(null, v);
        Assert.True(float.IsNaN(v[0]));
    }

    [Fact]
    public void FourDComparisonReadsTheFourthComponent()
    {
        VECTOR4D a, b;
        Module1.Vector4Construct(&a, 1, 2, 3, 4);
        Module1.Vector4Construct(&b, 1, 2, 3, 5);
        // The two vectors differ only in the fourth component.
        Assert.False(Module1.Vector4Equals(&a, &b));
        Module1.Vector4Construct(&b, 1, 2, 3, 4);
        Assert.True(Module1.Vector4Equals(&a, &b));
    }
}

public unsafe class MatrixTests
{
    /// <summary>
    /// Reads entry i of the flat 16-float layout.
    /// </summary>
    static float At(MATRIX4X4* m, int i) => Module1.MatrixGetEntry(m, i);

    [Fact]
    public void MatrixTransforms()
    {
        MATRIX4X4 m, n;
        Module1.MatrixConstruct(&m);
        Module1.MatrixLoadIdentity(&n);
        Assert.True(Module1.MatrixEquals(&m, &n));
        VECTOR3DM t;
        Module1.Vector3Construct(&t, 1, 2, 3);
        Module1.MatrixSetRotationX(&m, 90);
        Module1.MatrixSetTranslation(&m, &t);
        // Entries 5 and 10 read 1 again after the 90° rotation, so setting the translation
        // rebuilds the whole matrix as identity plus translation.
        Assert.Equal(new[] { 1f, 1f, 1f, 2f, 3f }, new[] { At(&m, 5), At(&m, 10), At(&m, 12), At(&m, 13), At(&m, 14) });
        Module1.MatrixSetScale(&m, &t);
        // The vector scale form clears the translation as well.
        Assert.Equal(new[] { 1f, 2f, 3f, 0f }, new[] { At(&m, 0), At(&m, 5), At(&m, 10), At(&m, 12) });
        Module1.MatrixSetScale(&m, 4f);
        Assert.Equal(new[] { 4f, 4f, 4f, 1f }, new[] { At(&m, 0), At(&m, 5), At(&m, 10), At(&m, 15) });
        Module1.MatrixSetOrtho(&m, 0, 800, 600, 0, 0, 100);
        // These are the orthographic terms: 2/(800-0) = 0.0025, -2/(100-0) = -0.02, -(800+0)/800 =
        // -1, -(0+600)/(0-600) = 1 and -(100+0)/100 = -1.
        Assert.Equal(new[] { 0.0025f, -0.02f, -1f, 1f, -1f }, new[] { At(&m, 0), At(&m, 10), At(&m, 12), At(&m, 13), At(&m, 14) });
        Module1.MatrixAssign(&n, &m);
        Assert.False(Module1.MatrixNotEquals(&n, &m));
    }

    [Fact]
    public void EntriesOutsideTheRangeAreIgnoredAndReadAsZero()
    {
        MATRIX4X4 m;
        Module1.MatrixLoadZero(&m);
        Module1.MatrixSetEntry(&m, 16, 5f);
        Module1.MatrixSetEntry(&m, -1, 5f);
        Module1.MatrixSetEntry(&m, 15, 7f);
        // Indices 16 and -1 fall outside 0 to 15, so both writes are dropped, and reading 16 gives
        // 0.
        Assert.Equal(0f, At(&m, 16));
        Assert.Equal(7f, At(&m, 15));
        MATRIX4X4 zero;
        Module1.MatrixLoadZero(&zero);
        Module1.MatrixSetEntry(&zero, 15, 7f);
        Assert.True(Module1.MatrixEquals(&m, &zero));
        Module1.MatrixSetEntry(&m, 3, float.NaN);
        // A NaN entry makes the matrix unequal to itself.
        Assert.False(Module1.MatrixEquals(&m, &m));
    }

    [Fact]
    public void RotationsAboutEachAxisAndEuler()
    {
        MATRIX4X4 x, y, z, euler;
        Module1.MatrixSetRotationX(&x, 90);
        // In column-major order, sin 90° = 1 lands at entry 6 and -1 at entry 9.
        Assert.Equal(new[] { 1f, -1f }, new[] { At(&x, 6), At(&x, 9) });
        Module1.MatrixSetRotationY(&y, 90);
        Assert.Equal(new[] { -1f, 1f }, new[] { At(&y, 2), At(&y, 8) });
        Module1.MatrixSetRotationZ(&z, 90);
        Assert.Equal(new[] { 1f, -1f }, new[] { At(&z, 1), At(&z, 4) });
        // The Euler form is Rz * Ry * Rx; single angles give the single-axis matrices.
        Module1.MatrixSetRotationEuler(&euler, 0, 90, 0);
        Assert.True(Module1.MatrixEquals(&euler, &y));
        Module1.MatrixSetRotationEuler(&euler, 90, 0, 90);
        // X first, then Z: the X axis goes to Y, and the Y axis to Z.
        Assert.Equal(new[] { 0f, 1f, 0f }, new[] { (float)System.Math.Round(At(&euler, 0), 6), At(&euler, 1), At(&euler, 2) });
        Assert.Equal(1f, At(&euler, 6));
        // The part form keeps the translation; the whole form clears it.
        Module1.MatrixSetEntry(&euler, 12, 9f);
        Module1.MatrixSetRotationPartEuler(&euler, 0, 0, 0);
        Assert.Equal(9f, At(&euler, 12));
        Module1.MatrixSetRotationEuler(&euler, 0, 0, 0);
        Assert.Equal(0f, At(&euler, 12));
    }

    [Fact]
    public void PerspectiveFarPlaneAndEqualBounds()
    {
        MATRIX4X4 m;
        Module1.MatrixSetPerspective(&m, -1, 1, -1, 1, 1, 100);
        // With n = 1 and f = 100: -(f+n)/(f-n) = -101/99 and -2fn/(f-n) = -200/99.
        Assert.Equal(-101f / 99f, At(&m, 10), 5);
        Assert.Equal(-200f / 99f, At(&m, 14), 5);
        Assert.Equal(-1f, At(&m, 11));
        Module1.MatrixSetPerspective(&m, -1, 1, -1, 1, 2, -1);
        // A negative far value selects the infinite form scaled by 0.999: entry 10 is -0.999, and
        // entry 14 is -2·n·0.999 with n = 2.
        Assert.Equal(new[] { -0.999f, -2f * 2f * 0.999f }, new[] { At(&m, 10), At(&m, 14) });
        Module1.MatrixSetPerspective(&m, 1, 1, -1, 1, 1, 100);
        MATRIX4X4 zero;
        Module1.MatrixLoadZero(&zero);
        // Equal left and right bounds give an all-zero matrix rather than a division by zero.
        Assert.True(Module1.MatrixEquals(&m, &zero));
        Module1.MatrixSetPerspective(&m, 90, 4f / 3f, 1, 100);
        // A fovy of 90 gives cot 45° = 1 for entry 5 and 1/(4/3) = 0.75 for entry 0. A symmetric
        // frustum has 0 at entries 8 and 9.
        Assert.Equal(new[] { 0.75f, 1f, 0f, 0f }, new[] { At(&m, 0), At(&m, 5), At(&m, 8), At(&m, 9) }, new Close());
    }

    class Close : System.Collections.Generic.IEqualityComparer<float>
    {
        public bool Equals(float a, float b) => System.Math.Abs(a - b) < 1e-5;
        /// <summary>
        /// Values within the tolerance must share a hash, so every value gets the same hash, 0.
        /// </summary>
        public int GetHashCode(float a) => 0;
    }
}
