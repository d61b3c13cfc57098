/*
 * Represents a comment tied to an order through OrderGlobalUniqueId and identified by its own
 * CommentGlobalUniqueId. It records the commenter's license, business, user and language, the
 * text, and a creation time held both as a decimal and as a nullable DateTime. A copy constructor
 * duplicates another instance field by field, and Normalize rewrites only the DateTime stamp
 * through CTypeHelper.NormalizeDateTime.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class OrderComments
    {
        /// <summary>
        /// Marks CommentGlobalUniqueId as the entity key for data-annotation consumers, so two
        /// comments must not share this value.
        /// </summary>
        [Key]
        public virtual string CommentGlobalUniqueId { get; set; }
        public virtual string OrderGlobalUniqueId { get; set; }

        public virtual string CommentOwnerGlobalUniqueId { get; set; } 

        public virtual string CommentByLanguageISO { get; set; }

        public virtual string CommentByLicenseId { get; set; }
        public virtual string CommentByBusinessName { get; set; }
        public virtual string CommentByUserId { get; set; }
        public virtual string CommentByUserName { get; set; }

        public virtual string CommentsText { get; set; }

        /// <summary>
        /// The decimal and DateTime creation stamps are stored side by side and nothing here
        /// derives one from the other; Normalize changes only the DateTime.
        /// </summary>
        public virtual decimal? CommentCreatedOnCTime { get; set; }
        public virtual DateTime? CommentCreatedOnDateTime { get; set; }

        public OrderComments()
        {
        }

        /// <summary>
        /// A null source returns immediately, leaving every property null, so the copy constructor
        /// never throws on null. All fields are strings or nullable value types, so later changes
        /// to either instance do not show in the other.
        /// </summary>
        public OrderComments(OrderComments _OrderComment)
        {
            if (_OrderComment == null)
            {
                return;
            }

            CommentGlobalUniqueId = _OrderComment.CommentGlobalUniqueId;
            OrderGlobalUniqueId = _OrderComment.OrderGlobalUniqueId;
            CommentOwnerGlobalUniqueId = _OrderComment.CommentOwnerGlobalUniqueId;

            CommentByLanguageISO = _OrderComment.CommentByLanguageISO;
            
            CommentByLicenseId = _OrderComment.CommentByLicenseId;
            CommentByBusinessName = _OrderComment.CommentByBusinessName;
            CommentByUserId = _OrderComment.CommentByUserId;
            CommentByUserName = _OrderComment.CommentByUserName;

            CommentsText = _OrderComment.CommentsText;

            CommentCreatedOnCTime = _OrderComment.CommentCreatedOnCTime;
            CommentCreatedOnDateTime = _OrderComment.CommentCreatedOnDateTime;
        }

        public void Normalize()
        {
            CommentCreatedOnDateTime = ElteRio.Common.CTypeHelper.NormalizeDateTime(CommentCreatedOnDateTime);
        }
    }
}
