/*
 * Reads handheld states from the database and returns them as domain models. Each GetAll call
 * opens its own unit of work and lists every stored entity. Each entity is then mapped through a
 * transformer created once per repository.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.DataAccess.Transformers;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.DataAccess.Repositories
{
    public class NhHandheldStateRepository : IHandheldStateRepository
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly HandheldStateDomainEntityTransformer _transformer;

        public NhHandheldStateRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _transformer = new HandheldStateDomainEntityTransformer();
        }

        #region IHandheldStateRepository Members

        public IEnumerable<HandheldState> GetAll()
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                var results = unitOfWork.Session.QueryOver<Entities.HandheldStateEntity>().List();

                return results.Select(_transformer.ToDomain);
            }
        }

        #endregion
    }
}
