using System.Collections;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// 비교자를 이용한 구조적 동등 비교를 정의한다.
    /// </summary>
    public interface IStructuralEquatable
    {
        /// <summary>
        /// This interface has the same shape as the one in System.Collections, but it is a separate
        /// type in this namespace, so implementing one does not satisfy the other.
        /// </summary>
        bool Equals(object other, IEqualityComparer comparer);

        int GetHashCode(IEqualityComparer comparer);
    }
}
