/*
 * Provides pointer-based helpers for a three-float vector stored as x, y, z at byte offsets 0, 4
 * and 8, a four-float equality check, dot, cross and normalize over raw float arrays, fixed-offset
 * accessors for a Weapon record, and a fixed drawing routine. Most vector helpers take the
 * destination pointer first, write into it through Vector3DSet or direct stores, and return that
 * same pointer so calls can be chained. Arithmetic is done in double and narrowed back to float on
 * store. The rest tracks module startup and shutdown: shared flags and counters decide whether
 * initialization is needed, and DomainUnload and Cleanup count domains down with Interlocked so
 * only the caller that reaches zero tears down the default domain, after the per-domain exit
 * callback.
 */
using System;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Compares x, then y, then z and stops at the first mismatch. The later components are widened
	/// to double, which is exact for float, so the result is the same as a plain float comparison.
	/// Equality is exact: a NaN in any component gives false, and 0 equals -0. MarshalAs U1 makes
	/// the returned bool one byte when marshalled.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEquals(Vector3D* left, Vector3D* right)
	{
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	/// <summary>
	/// Same component-wise exact test as Vector3DEquals.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualsCopy(Vector3D* left, Vector3D* right)
	{
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	/// <summary>
	/// Compares the stored vector with three loose values. For a stored (1,2,3), the values 1,2,3
	/// give true and 1,2,3.0001f give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualsCopy(Vector3D* left, float x2, float y2, float z2)
	{
		return *(float*)left == (double)x2 && (*(float*)((byte*)left + 4) == (double)y2 && *(float*)((byte*)left + 8) == (double)z2);
	}

	/// <summary>
	/// Same exact test as Vector3DEquals.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualsCopy2(Vector3D* left, Vector3D* right)
	{
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualsCopy3(Vector3D* left, Vector3D* right)
	{
		return *(float*)left == *(float*)right && (*(float*)((byte*)left + 4) == (double)*(float*)((byte*)right + 4) && *(float*)((byte*)left + 8) == (double)*(float*)((byte*)right + 8));
	}

	/// <summary>
	/// Same exact test, with vector and other in the roles of left and right.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualTo(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualToCopy(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	/// <summary>
	/// Negation of Vector3DEqualTo: true as soon as any component differs. A NaN component makes
	/// this true, so the two stay opposite even then.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DNotEqualTo(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector != (double)*(float*)other || *(float*)((byte*)vector + 4) != (double)*(float*)((byte*)other + 4) || *(float*)((byte*)vector + 8) != (double)*(float*)((byte*)other + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DNotEqualToCopy(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector != (double)*(float*)other || *(float*)((byte*)vector + 4) != (double)*(float*)((byte*)other + 4) || *(float*)((byte*)vector + 8) != (double)*(float*)((byte*)other + 8);
	}

	/// <summary>
	/// Component overload of Vector3DEqualTo, matching only when all three stored floats equal x, y
	/// and z exactly.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualTo(Vector3D* vector, float x, float y, float z)
	{
		return *(float*)vector == (double)x && (*(float*)((byte*)vector + 4) == (double)y && *(float*)((byte*)vector + 8) == (double)z);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualToCopy2(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3DEqualToCopy3(Vector3D* vector, Vector3D* other)
	{
		return *(float*)vector == *(float*)other && (*(float*)((byte*)vector + 4) == (double)*(float*)((byte*)other + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)other + 8));
	}

	/// <summary>
	/// Stores x, y and z at offsets 0, 4 and 8 and returns the same pointer. Many helpers below
	/// route their results through this overload.
	/// </summary>
	internal static unsafe Vector3D* Vector3DSet(Vector3D* vector, float x, float y, float z)
	{
		*(float*)vector = x;
		*(float*)((byte*)vector + 4) = y;
		*(float*)((byte*)vector + 8) = z;
		Vector3D* result = vector;
		return result;
	}

	/// <summary>
	/// Copies one component at a time. Each store reads only the matching component of other, so
	/// vector and other may be the same pointer.
	/// </summary>
	internal static unsafe Vector3D* Vector3DSet(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* Vector3DSetCopy(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	/// <summary>
	/// Assignment-style copy with the same stores and return value as Vector3DSet(vector, other).
	/// </summary>
	internal static unsafe Vector3D* Vector3DAssign(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* Vector3DAssignCopy(Vector3D* vector, Vector3D* other)
	{
		*(float*)vector = *(float*)other;
		*(float*)((byte*)vector + 4) = *(float*)((byte*)other + 4);
		*(float*)((byte*)vector + 8) = *(float*)((byte*)other + 8);
		Vector3D* result = vector;
		return result;
	}

	/// <summary>
	/// Each product is formed in double and narrowed to float. For example x=1.5, y=-2, z=0 with
	/// scale 2 gives (3,-4,0).
	/// </summary>
	internal static unsafe Vector3D* Vector3DScale(Vector3D* vector, float x, float y, float z, float scale)
	{
		float scaledX = (float)(x * (double)scale);
		Vector3D* result = vector;
		Vector3DSet(vector, scaledX, (float)(y * (double)scale), (float)(z * (double)scale));
		return result;
	}

	/// <summary>
	/// All three products are evaluated as arguments before Vector3DSet stores anything, so vector
	/// and other may point at the same vector.
	/// </summary>
	internal static unsafe Vector3D* Vector3DScale(Vector3D* vector, Vector3D* other, float scale)
	{
		float scaledX = (float)(*(float*)other * (double)scale);
		Vector3D* result = vector;
		Vector3DSet(vector, scaledX, (float)(*(float*)((byte*)other + 4) * (double)scale), (float)(*(float*)((byte*)other + 8) * (double)scale));
		return result;
	}

	internal static unsafe Vector3D* Vector3DScaleCopy(Vector3D* vector, Vector3D* other, float scale)
	{
		float scaledX = (float)(*(float*)other * (double)scale);
		Vector3D* result = vector;
		Vector3DSet(vector, scaledX, (float)(*(float*)((byte*)other + 4) * (double)scale), (float)(*(float*)((byte*)other + 8) * (double)scale));
		return result;
	}

	/// <summary>
	/// The roles are reversed from Vector3DScale: vector is only read, and target is written and
	/// returned. vector stays unchanged unless both pointers are equal.
	/// </summary>
	internal static unsafe Vector3D* Vector3DMultiplied(Vector3D* vector, Vector3D* target, float scale)
	{
		float scaledX = (float)(*(float*)vector * (double)scale);
		Vector3D* result = target;
		Vector3DSet(target, scaledX, (float)(*(float*)((byte*)vector + 4) * (double)scale), (float)(*(float*)((byte*)vector + 8) * (double)scale));
		return result;
	}

	/// <summary>
	/// In-place scaling. Each component is read and written back before the next one is touched, so
	/// the order of the stores does not change the result.
	/// </summary>
	internal static unsafe Vector3D* Vector3DScale(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector * (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)scale);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* Vector3DMultiplyAssign(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector * (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)scale);
		Vector3D* result = vector;
		return result;
	}

	/// <summary>
	/// Floating-point division never throws. A scale of 0 gives infinities, or NaN for a zero
	/// component. For example, (2,4,6) with scale 2 gives (1,2,3).
	/// </summary>
	internal static unsafe Vector3D* Vector3DDivide(Vector3D* vector, float x, float y, float z, float scale)
	{
		float dividedX = (float)(x / (double)scale);
		Vector3D* result = vector;
		Vector3DSet(vector, dividedX, (float)(y / (double)scale), (float)(z / (double)scale));
		return result;
	}

	/// <summary>
	/// As with scaling, all three quotients are computed before Vector3DSet writes, so vector and
	/// other may alias.
	/// </summary>
	internal static unsafe Vector3D* Vector3DDivide(Vector3D* vector, Vector3D* other, float scale)
	{
		float dividedX = (float)(*(float*)other / (double)scale);
		Vector3D* result = vector;
		Vector3DSet(vector, dividedX, (float)(*(float*)((byte*)other + 4) / (double)scale), (float)(*(float*)((byte*)other + 8) / (double)scale));
		return result;
	}

	internal static unsafe Vector3D* Vector3DDivideCopy(Vector3D* vector, Vector3D* other, float scale)
	{
		float dividedX = (float)(*(float*)other / (double)scale);
		Vector3D* result = vector;
		Vector3DSet(vector, dividedX, (float)(*(float*)((byte*)other + 4) / (double)scale), (float)(*(float*)((byte*)other + 8) / (double)scale));
		return result;
	}

	/// <summary>
	/// As with Vector3DMultiplied, the first argument is read and the second is written and returned.
	/// </summary>
	internal static unsafe Vector3D* Vector3DDivided(Vector3D* vector, Vector3D* target, float scale)
	{
		// The quotient for x is taken from vector before target is written, so the two pointers
		// may be equal.
		float dividedX = (float)(*(float*)vector / (double)scale);
		Vector3D* result = target;
		Vector3DSet(target, dividedX, (float)(*(float*)((byte*)vector + 4) / (double)scale), (float)(*(float*)((byte*)vector + 8) / (double)scale));
		return result;
	}

	/// <summary>
	/// In-place division. Component by component, this gives the same result as
	/// Vector3DDivide(vector, vector, scale).
	/// </summary>
	internal static unsafe Vector3D* Vector3DDivide(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector / (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) / (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) / (double)scale);
		Vector3D* result = vector;
		return result;
	}

	internal static unsafe Vector3D* Vector3DDivideAssign(Vector3D* vector, float scale)
	{
		*(float*)vector = (float)(*(float*)vector / (double)scale);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) / (double)scale);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) / (double)scale);
		Vector3D* result = vector;
		return result;
	}

	/// <summary>
	/// Squares are summed in double, narrowed to float, then passed to sqrt. For example, (3,4,0)
	/// sums to 25 and yields 5.
	/// </summary>
	internal static float Vector3DLength(float x, float y, float z)
	{
		return sqrt((float)(x * (double)x + y * (double)y + z * (double)z));
	}

	internal static unsafe float Vector3DLength(Vector3D* other)
	{
		return sqrt((float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8)));
	}

	internal static unsafe float Vector3DLengthCopy(Vector3D* other)
	{
		return sqrt((float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8)));
	}

	internal static unsafe float Vector3DLengthCopy2(Vector3D* vector)
	{
		return sqrt((float)(*(float*)vector * (double)*(float*)vector + *(float*)((byte*)vector + 4) * (double)*(float*)((byte*)vector + 4) + *(float*)((byte*)vector + 8) * (double)*(float*)((byte*)vector + 8)));
	}

	/// <summary>
	/// Same sum as Vector3DLength without the square root. For example, (1,2,2) gives 9.
	/// </summary>
	internal static float Vector3DLengthSquared(float x, float y, float z)
	{
		return (float)(x * (double)x + y * (double)y + z * (double)z);
	}

	internal static unsafe float Vector3DLengthSquared(Vector3D* other)
	{
		return (float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8));
	}

	internal static unsafe float Vector3DLengthSquaredCopy(Vector3D* other)
	{
		return (float)(*(float*)other * (double)*(float*)other + *(float*)((byte*)other + 4) * (double)*(float*)((byte*)other + 4) + *(float*)((byte*)other + 8) * (double)*(float*)((byte*)other + 8));
	}

	internal static unsafe float Vector3DLengthSquaredCopy2(Vector3D* vector)
	{
		return (float)(*(float*)vector * (double)*(float*)vector + *(float*)((byte*)vector + 4) * (double)*(float*)((byte*)vector + 4) + *(float*)((byte*)vector + 8) * (double)*(float*)((byte*)vector + 8));
	}

	/// <summary>
	/// Divides the components by their own length, so (3,0,4) with length 5 becomes (0.6,0,0.8). A
	/// zero vector gives a zero divisor, and the components become NaN.
	/// </summary>
	internal static unsafe Vector3D* Vector3DNormalize(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		Vector3DDivide(vector, x, y, z, Vector3DLength(x, y, z));
		return result;
	}

	internal static unsafe Vector3D* Vector3DNormalize(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DDivide(vector, other, Vector3DLength(other));
		return result;
	}

	internal static unsafe Vector3D* Vector3DNormalizeCopy(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DDivideCopy(vector, other, Vector3DLengthCopy(other));
		return result;
	}

	/// <summary>
	/// The length is evaluated as an argument before Vector3DDivide changes any component, so the
	/// in-place result is still unit length.
	/// </summary>
	internal static unsafe Vector3D* Vector3DNormalize(Vector3D* vector)
	{
		return Vector3DDivide(vector, Vector3DLengthCopy2(vector));
	}

	/// <summary>
	/// Divides by the squared length, not the length. For example, (3,0,4) is divided by 25, giving
	/// (0.12,0,0.16). The result has length 1/|v|, pointing the same way.
	/// </summary>
	internal static unsafe Vector3D* Vector3DDivideBySquaredLength(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		Vector3DDivide(vector, x, y, z, Vector3DLengthSquared(x, y, z));
		return result;
	}

	internal static unsafe Vector3D* Vector3DDivideBySquaredLength(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DDivide(vector, other, Vector3DLengthSquared(other));
		return result;
	}

	internal static unsafe Vector3D* Vector3DDivideBySquaredLengthCopy(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DDivideCopy(vector, other, Vector3DLengthSquaredCopy(other));
		return result;
	}

	internal static unsafe Vector3D* Vector3DDivideBySquaredLength(Vector3D* vector)
	{
		return Vector3DDivide(vector, Vector3DLengthSquaredCopy2(vector));
	}

	/// <summary>
	/// Stores the negated loose components. For example, (1,-2,0) becomes (-1,2,-0).
	/// </summary>
	internal static unsafe Vector3D* Vector3DNegate(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		Vector3DSet(vector, -x, -y, -z);
		return result;
	}

	/// <summary>
	/// The negated values are all read before storing, so vector and other may be the same.
	/// </summary>
	internal static unsafe Vector3D* Vector3DNegate(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DSet(vector, -*(float*)other, -*(float*)((byte*)other + 4), -*(float*)((byte*)other + 8));
		return result;
	}

	internal static unsafe Vector3D* Vector3DNegateCopy(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DSet(vector, -*(float*)other, -*(float*)((byte*)other + 4), -*(float*)((byte*)other + 8));
		return result;
	}

	/// <summary>
	/// In-place negation. Applying it twice restores the original values.
	/// </summary>
	internal static unsafe Vector3D* Vector3DNegate(Vector3D* vector)
	{
		*(float*)vector = -*(float*)vector;
		*(float*)((byte*)vector + 4) = -*(float*)((byte*)vector + 4);
		*(float*)((byte*)vector + 8) = -*(float*)((byte*)vector + 8);
		Vector3D* result = vector;
		return result;
	}

	/// <summary>
	/// Construction only sets the three components. No other field is touched, and the pointer is
	/// returned for chaining.
	/// </summary>
	internal static unsafe Vector3D* Vector3DConstruct(Vector3D* vector, float x, float y, float z)
	{
		Vector3D* result = vector;
		Vector3DSet(vector, x, y, z);
		return result;
	}

	internal static unsafe Vector3D* Vector3DConstruct(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DSet(vector, *(float*)other, *(float*)((byte*)other + 4), *(float*)((byte*)other + 8));
		return result;
	}

	internal static unsafe Vector3D* Vector3DConstructCopy(Vector3D* vector, Vector3D* other)
	{
		Vector3D* result = vector;
		Vector3DSet(vector, *(float*)other, *(float*)((byte*)other + 4), *(float*)((byte*)other + 8));
		return result;
	}

	/// <summary>
	/// The direction is the reverse of Vector3DSet(vector, other): the first argument is the
	/// source, and target is written and returned.
	/// </summary>
	internal static unsafe Vector3D* Vector3DCopyTo(Vector3D* vector, Vector3D* target)
	{
		Vector3D* result = target;
		Vector3DSet(target, *(float*)vector, *(float*)((byte*)vector + 4), *(float*)((byte*)vector + 8));
		return result;
	}

	internal static unsafe Vector3D* Vector3DZero(Vector3D* vector)
	{
		*(float*)vector = 0.0f;
		*(float*)((byte*)vector + 4) = 0.0f;
		*(float*)((byte*)vector + 8) = 0.0f;
		Vector3D* result = vector;
		return result;
	}

	/// <summary>
	/// Skips vectors whose Vector3Length is exactly 0 or exactly 1, so a zero vector stays zero
	/// instead of turning into NaN. Otherwise it multiplies by the reciprocal. If the length of
	/// (3,0,4) comes back as 5, the factor 0.2 gives (0.6,0,0.8).
	/// </summary>
	internal static unsafe void Vector3Normalize(VECTOR3DM* vector)
	{
		float factor;
		float length = Vector3Length(vector);
		if (length != 1.0 && length != 0.0)
		{
			factor = (float)(1.0 / length);
			*(float*)vector = (float)(*(float*)vector * (double)factor);
			*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)factor);
			*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)factor);
		}
	}

	/// <summary>
	/// Same exact component test as Vector3DEquals, applied to VECTOR3DM and written as if/else.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector3Equals(VECTOR3DM* vector, VECTOR3DM* rhs)
	{
		bool result;
		if (*(float*)vector == *(float*)rhs && *(float*)((byte*)vector + 4) == (double)*(float*)((byte*)rhs + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)rhs + 8))
			result = true;
		else
			result = false;
		return result;
	}

	/// <summary>
	/// Exact comparison of four floats at offsets 0, 4, 8 and 12. A mismatch or NaN in any one of
	/// them gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Vector4Equals(VECTOR4D* vector, VECTOR4D* rhs)
	{
		bool result;
		if (*(float*)vector == *(float*)rhs && *(float*)((byte*)vector + 4) == (double)*(float*)((byte*)rhs + 4) && *(float*)((byte*)vector + 8) == (double)*(float*)((byte*)rhs + 8) && *(float*)((byte*)vector + 12) == (double)*(float*)((byte*)rhs + 12))
			result = true;
		else
			result = false;
		return result;
	}

	/// <summary>
	/// Construction does no initialization and only returns the pointer. The matching destruct does
	/// nothing.
	/// </summary>
	internal static unsafe VectorOperations* VectorOperationsConstruct(VectorOperations* operations)
	{
		return operations;
	}

	internal static unsafe void VectorOperationsDestruct(VectorOperations* operations)
	{
	}

	/// <summary>
	/// operations is never read. This is the dot product of the first three floats of each array.
	/// For example, (1,2,3)·(4,5,6) = 4+10+18 = 32.
	/// </summary>
	internal static unsafe float VectorOperationsDot(VectorOperations* operations, float* first, float* second)
	{
		return (float)(*first * (double)*second + *(float*)((byte*)first + 4) * (double)*(float*)((byte*)second + 4) + *(float*)((byte*)first + 8) * (double)*(float*)((byte*)second + 8));
	}

	/// <summary>
	/// Multiplies by 1/sqrt(v·v). There is no zero check here: a zero vector gives an infinite
	/// factor, and 0×∞ leaves NaN components.
	/// </summary>
	internal static unsafe void VectorOperationsNormalize(VectorOperations* operations, float* vector)
	{
		float factor = (float)(1.0 / sqrt(VectorOperationsDot(operations, vector, vector)));
		*vector = (float)(*vector * (double)factor);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * (double)factor);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * (double)factor);
	}

	/// <summary>
	/// Writes first × second into cross. For example, (1,0,0) × (0,1,0) gives (0,0,1). cross should
	/// be a separate buffer, because its x is stored before first and second are read again for y
	/// and z.
	/// </summary>
	internal static unsafe void VectorOperationsCross(VectorOperations* operations, float* first, float* second, float* cross)
	{
		*cross = (float)(*(float*)((byte*)first + 4) * (double)*(float*)((byte*)second + 8) - *(float*)((byte*)first + 8) * (double)*(float*)((byte*)second + 4));
		*(float*)((byte*)cross + 4) = (float)(*(float*)((byte*)first + 8) * (double)*second - *first * (double)*(float*)((byte*)second + 8));
		*(float*)((byte*)cross + 8) = (float)(*first * (double)*(float*)((byte*)second + 4) - *(float*)((byte*)first + 4) * (double)*second);
	}

	/// <summary>
	/// Adds double offsets to each component and narrows the sums back to float.
	/// </summary>
	internal static unsafe void VectorOperationsTranslate(VectorOperations* operations, float* vector, double dx, double dy, double dz)
	{
		*vector = (float)(*vector + dx);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) + dy);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) + dz);
	}

	/// <summary>
	/// Scales the three floats in place by a double factor, narrowing each product to float.
	/// </summary>
	internal static unsafe void VectorOperationsScale(VectorOperations* operations, float* vector, double factor)
	{
		*vector = (float)(*vector * factor);
		*(float*)((byte*)vector + 4) = (float)(*(float*)((byte*)vector + 4) * factor);
		*(float*)((byte*)vector + 8) = (float)(*(float*)((byte*)vector + 8) * factor);
	}

	internal static unsafe void WeaponDestruct(Weapon* weapon)
	{
		// The object handed to StringDestruct starts at byte 60, after all the scalar fields below.
		StringDestruct((std.basic_string*)((byte*)weapon + 60));
	}

	/// <summary>
	/// The Weapon fields used here are: floats at 0, 4, 8 and 12 (Float1–4), four floats at 16–28
	/// (Values1), one-byte flags at 32 and 33, a float at 36 (Float5), four floats at 40–52
	/// (Values2), and a float at 56 (Float6).
	/// </summary>
	internal static unsafe void WeaponSetFloat5(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 36) = value;
	}

	internal static unsafe void WeaponSetFloat1(Weapon* weapon, float value)
	{
		*(float*)weapon = value;
	}

	internal static unsafe void WeaponSetFloat2(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 4) = value;
	}

	internal static unsafe void WeaponSetFloat3(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 8) = value;
	}

	internal static unsafe void WeaponSetFloat4(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 12) = value;
	}

	internal static unsafe float WeaponGetFloat1(Weapon* weapon)
	{
		return *(float*)weapon;
	}

	internal static unsafe float WeaponGetFloat2(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 4);
	}

	internal static unsafe float WeaponGetFloat3(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 8);
	}

	internal static unsafe float WeaponGetFloat4(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 12);
	}

	internal static unsafe float WeaponGetFloat5(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 36);
	}

	/// <summary>
	/// Returns a pointer into the weapon rather than a copy. Writes through it change the weapon,
	/// and it stays valid only as long as the weapon does.
	/// </summary>
	internal static unsafe float* WeaponGetValues2(Weapon* weapon)
	{
		return (float*)((byte*)weapon + 40);
	}

	internal static unsafe float WeaponGetFloat6(Weapon* weapon)
	{
		return *(float*)((byte*)weapon + 56);
	}

	/// <summary>
	/// Copies four floats from values, so values must point at least at 16 readable bytes.
	/// </summary>
	internal static unsafe void WeaponSetValues2(Weapon* weapon, float* values)
	{
		*(float*)((byte*)weapon + 40) = *values;
		*(float*)((byte*)weapon + 44) = *(float*)((byte*)values + 4);
		*(float*)((byte*)weapon + 48) = *(float*)((byte*)values + 8);
		*(float*)((byte*)weapon + 52) = *(float*)((byte*)values + 12);
	}

	internal static unsafe void WeaponSetFloat6(Weapon* weapon, float value)
	{
		*(float*)((byte*)weapon + 56) = value;
	}

	/// <summary>
	/// Any non-zero byte at offset 33 reads as true, not just 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WeaponGetFlag2(Weapon* weapon)
	{
		return *((byte*)weapon + 33) != 0;
	}

	/// <summary>
	/// Stores a single byte at offset 33, leaving the flag at 32 unchanged.
	/// </summary>
	internal static unsafe void WeaponSetFlag2(Weapon* weapon, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		*(bool*)((byte*)weapon + 33) = value;
	}

	internal static unsafe void WeaponSetFlag1(Weapon* weapon, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		*(bool*)((byte*)weapon + 32) = value;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WeaponGetFlag1(Weapon* weapon)
	{
		return *((byte*)weapon + 32) != 0;
	}

	/// <summary>
	/// Copies four floats into offsets 16–28. These are the same bytes that WeaponGetValues1
	/// exposes by pointer.
	/// </summary>
	internal static unsafe void WeaponSetValues1(Weapon* weapon, float* values)
	{
		*(float*)((byte*)weapon + 16) = *values;
		*(float*)((byte*)weapon + 20) = *(float*)((byte*)values + 4);
		*(float*)((byte*)weapon + 24) = *(float*)((byte*)values + 8);
		*(float*)((byte*)weapon + 28) = *(float*)((byte*)values + 12);
	}

	internal static unsafe float* WeaponGetValues1(Weapon* weapon)
	{
		return (float*)((byte*)weapon + 16);
	}

	/// <summary>
	/// Construction does nothing beyond returning drawData. The destruct below is empty.
	/// </summary>
	internal static unsafe ZeichenDaten* ZeichenDatenConstruct(ZeichenDaten* drawData)
	{
		return drawData;
	}

	internal static unsafe void ZeichenDatenDestruct(ZeichenDaten* drawData)
	{
	}

	/// <summary>
	/// drawData is never read, so every call clears, emits the same three fixed vertices between
	/// glBegin and glEnd, and flushes. These GL calls act on whatever context is current on the
	/// calling thread.
	/// </summary>
	internal static unsafe void ZeichenDatenDraw(ZeichenDaten* drawData)
	{
		glClear(0x4000u);
		glBegin(4u);
		glVertex3f(-0.5f, -0.5f, 0.0f);
		glVertex3f(0.5f, 0.0f, 0.0f);
		glVertex3f(0.0f, 0.5f, 0.0f);
		glEnd();
		glFlush();
	}

	/// <summary>
	/// __native_dllmain_reason equal to uint.MaxValue is treated as being outside DllMain. Any
	/// other value means inside it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		return __native_dllmain_reason == 1u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		return __native_dllmain_reason == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns false only when all three hold: inside DllMain, not in vcclrit, and the reason is 1
	/// or 0. For example, inside DllMain with a reason of 2 still returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		bool result;
		if (!IsInDllMain() || IsInVcclrit() || (!IsInProcessAttach() && !IsInProcessDetach()))
			result = true;
		else
			result = false;
		return result;
	}

	/// <summary>
	/// cookie is ignored and the result is always 0. The KeepAlive call on a constant has no
	/// lasting effect.
	/// </summary>
	internal static unsafe int DoNothing(void* cookie)
	{
		GC.KeepAlive(0x7FFFFFFF);
		return 0;
	}

	/// <summary>
	/// True if per-process setup exists but has not run in the default domain. It is also true if
	/// native setup exists, has not run, and the startup state is still uninitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (HasPerProcess() && !DefaultDomainInitializedPerProcess) || (HasNative() && !DefaultDomainInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Teardown is wanted exactly when the default domain was entered.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUninitialization()
	{
		return DefaultDomainEntered;
	}

	/// <summary>
	/// The Reset helpers below return each flag or progress state to its starting value: 0, false
	/// or Unattempted.
	/// </summary>
	internal static void ResetInitialized()
	{
		Initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		Uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		IsDefaultDomain = false;
	}

	internal static void ResetInitializedVtables()
	{
		InitializedVtables = CrtImplementationDetails.Progress.State.Unattempted;
	}

	internal static void ResetInitializedNative()
	{
		InitializedNative = CrtImplementationDetails.Progress.State.Unattempted;
	}

	internal static void ResetInitializedPerProcess()
	{
		InitializedPerProcess = CrtImplementationDetails.Progress.State.Unattempted;
	}

	internal static void ResetInitializedPerAppDomain()
	{
		InitializedPerAppDomain = CrtImplementationDetails.Progress.State.Unattempted;
	}

	/// <summary>
	/// The message is set before InitializeDefaultDomain runs, so it is already in place for the
	/// step it describes.
	/// </summary>
	internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		SetErrorMessage((gcroot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		EventHandler handler;
		SetErrorMessage((gcroot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		// The message names the step that follows, which is registering DomainUnload for the unload
		// events.
		handler = new EventHandler(DomainUnload);
		RegisterModuleUninitializer(handler);
	}

	/// <summary>
	/// Runs the per-domain exit callback. DomainUnload and Cleanup call this before the default
	/// domain may be torn down.
	/// </summary>
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// cookie is ignored. The assertion is checked only in debug builds. The process exit callback
	/// runs before any of the flags are cleared.
	/// </summary>
	internal static unsafe int UninitializeDefaultDomain(void* cookie)
	{
		Debug.Assert(AppDomain.CurrentDomain.IsDefaultAppDomain(), "This function must be called in the default domain");
		_exit_callback();
		DefaultDomainInitializedPerProcess = false;
		// InitializedNativeFromCCTOR limits _cexit to one run. Startup state is reset to
		// uninitialized and the flag is cleared, so a repeat call skips this block.
		if (InitializedNativeFromCCTOR)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			InitializedNativeFromCCTOR = false;
		}
		// Cleared whether or not _cexit ran above, so NeedsInitialization can report native setup
		// as needed again.
		DefaultDomainInitializedNative = false;
		return 0;
	}

	/// <summary>
	/// Does nothing until Initialized is non-zero, so an unload event before initialization leaves
	/// AllDomainsCount untouched.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		bool isLast;

		// Runs only when Initialized is non-zero. Interlocked.Exchange sets Uninitialized to 1 and
		// lets just the caller that saw 0 through, so repeated unload events do no extra work until
		// ResetUninitialized clears Uninitialized.
		if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
		{
			// The caller that brings AllDomainsCount to zero also runs
			// UninitializeDefaultDomainIfEntered. This happens after the exit callback, so the
			// per-domain callback always precedes it.
			isLast = Interlocked.Decrement(ref AllDomainsCount) == 0;
			UninitializeAppDomain();
			if (isLast)
				UninitializeDefaultDomainIfEntered();
		}
	}

	/// <summary>
	/// Unlike DomainUnload, this checks neither Initialized nor Uninitialized, so each call
	/// decrements AllDomainsCount once.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* languageSupport, Exception innerException)
	{
		Exception caught;
		bool isLast;

		try
		{
			// Same countdown as DomainUnload. Any failure is handed to
			// ThrowNestedModuleLoadException together with innerException instead of escaping.
			isLast = Interlocked.Decrement(ref AllDomainsCount) == 0;
			UninitializeAppDomain();
			if (isLast)
				UninitializeDefaultDomainIfEntered();
		}

		catch (Exception ex)
		{
			caught = ex;
			// Both innerException and the new failure are passed on, so neither error is lost.
			ThrowNestedModuleLoadException(innerException, caught);
		}

		catch
		{
			// Reached for thrown objects not caught as Exception. No exception object is
			// available, so null is passed as the second argument.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}
}
